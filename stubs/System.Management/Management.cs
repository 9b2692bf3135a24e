// Stand-in for System.Management (WMI) under Mono, which throws NotImplementedException for every
// query. It answers SELECT * FROM Class [WHERE Property LIKE 'pattern'] over instance files: one
// file an instance, a "Name=Value" line a property, in <root>/<namespace>/<class>, names in lower
// case, where <root> is $WMI_STUB_PATH or <temp>/wmi. It holds no instance of its own; the
// stethoscope-device stand-in writes them.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;

namespace System.Management {
	public class ManagementException : Exception {
		public ManagementException(string message)
			: base(message) {
		}
	}

	public class ManagementPath {
		public ManagementPath(string path) {
			Path = path;
		}

		public string Path { get; set; }
	}

	public class ManagementScope {
		public ManagementScope(ManagementPath path) {
			Path = path;
		}

		public ManagementPath Path { get; set; }
	}

	public class ObjectQuery {
		public ObjectQuery(string query) {
			QueryString = query;
		}

		public string QueryString { get; set; }
	}

	public class ManagementObject : IDisposable {
		private IDictionary<string, string> _properties;

		internal ManagementObject(IDictionary<string, string> properties) {
			_properties = properties;
		}

		/// <summary>
		/// A property that the instance does not have is an error, as in WMI; a disposed instance has
		/// released its properties.
		/// </summary>
		public object this[string propertyName] {
			get {
				if (_properties == null) {
					throw new ObjectDisposedException("ManagementObject");
				}
				string value;
				if (!_properties.TryGetValue(propertyName, out value)) {
					throw new ManagementException("Not found");
				}
				return value;
			}
		}

		public void Dispose() {
			_properties = null;
		}
	}

	public class ManagementObjectCollection : IEnumerable, IDisposable {
		private readonly IList<ManagementObject> _objects;

		internal ManagementObjectCollection(IList<ManagementObject> objects) {
			_objects = objects;
		}

		public IEnumerator GetEnumerator() {
			return _objects.GetEnumerator();
		}

		public void Dispose() {
		}
	}

	public class ManagementObjectSearcher : IDisposable {
		private static readonly Regex Wql = new Regex(@"^\s*SELECT\s+\*\s+FROM\s+(\w+)(?:\s+WHERE\s+(\w+)\s+LIKE\s+'([^']*)')?\s*$", RegexOptions.IgnoreCase);
		private readonly ManagementScope _scope;
		private readonly ObjectQuery _query;

		public ManagementObjectSearcher(string scope, string queryString)
			: this(new ManagementScope(new ManagementPath(scope)), new ObjectQuery(queryString)) {
		}

		public ManagementObjectSearcher(ManagementScope scope, ObjectQuery query) {
			_scope = scope;
			_query = query;
		}

		public ManagementObjectCollection Get() {
			Match match = Wql.Match(_query.QueryString);
			if (!match.Success) {
				throw new ManagementException("Invalid query");
			}
			string root = Environment.GetEnvironmentVariable("WMI_STUB_PATH");
			if (string.IsNullOrEmpty(root)) {
				root = Path.Combine(Path.GetTempPath(), "wmi");
			}
			string folder = Path.Combine(root, Path.Combine(_scope.Path.Path.ToLowerInvariant().Split('\\')), match.Groups[1].Value.ToLowerInvariant());

			var found = new List<ManagementObject>();
			if (Directory.Exists(folder)) {
				foreach (string file in Directory.GetFiles(folder).OrderBy(name => name, StringComparer.Ordinal)) {
					var properties = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
					foreach (string line in File.ReadAllLines(file)) {
						int equals = line.IndexOf('=');
						if (equals > 0) {
							properties[line.Substring(0, equals)] = line.Substring(equals + 1);
						}
					}
					string value;
					if (!match.Groups[2].Success || (properties.TryGetValue(match.Groups[2].Value, out value) && Like(value, match.Groups[3].Value))) {
						found.Add(new ManagementObject(properties));
					}
				}
			}
			return new ManagementObjectCollection(found);
		}

		/// <summary>
		/// WQL's LIKE: % is any run of characters, _ any one character, case ignored.
		/// </summary>
		private static bool Like(string value, string pattern) {
			string regex = "^" + Regex.Escape(pattern).Replace("%", ".*").Replace("_", ".") + "$";
			return Regex.IsMatch(value, regex, RegexOptions.IgnoreCase | RegexOptions.Singleline);
		}

		public void Dispose() {
		}
	}
}
