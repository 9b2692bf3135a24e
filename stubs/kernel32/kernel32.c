/*
 * Stand-in for the two Kernel32.dll functions that HighResolutionTimer calls, for Mono on
 * Linux: the performance counter is CLOCK_MONOTONIC in nanoseconds. Bribeto.Stethoscope.dll.config
 * maps Kernel32.dll to this library.
 */
#include <stdint.h>
#include <time.h>

int QueryPerformanceCounter(int64_t *count)
{
	struct timespec now;
	if (clock_gettime(CLOCK_MONOTONIC, &now) != 0)
		return 0;
	*count = (int64_t)now.tv_sec * 1000000000 + now.tv_nsec;
	return 1;
}

int QueryPerformanceFrequency(int64_t *frequency)
{
	*frequency = 1000000000;
	return 1;
}
