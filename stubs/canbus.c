/* Stand-in for the CAN adapter and its native driver library. Built into libCANbus.so,
 * which the program loads in place of the real driver. It acts as an adapter in loopback
 * with no other node on the bus: every frame sent is received back. */
#include <fcntl.h>
#include <pthread.h>
#include <stdint.h>
#include <stdio.h>
#include <stdlib.h>
#include <sys/file.h>
#include <time.h>
#include <unistd.h>

typedef struct { uint32_t id; uint16_t ide, rtr, dlc; uint8_t data[8]; } can_msg_t;
typedef struct { uint16_t num; uint32_t id, mid; uint16_t rtr, ide, act; } can_filter_t;

#define FIFO_SIZE 256
static pthread_mutex_t lock = PTHREAD_MUTEX_INITIALIZER;
static pthread_cond_t arrived = PTHREAD_COND_INITIALIZER;
static can_msg_t fifo[FIFO_SIZE];
static int head, count, lock_fd = -1, connected, last_ok = 1;
static can_filter_t filters[14];

/* Judges a command with the lock held: 0 while not connected or refused, and remembers the
 * outcome for the error code. */
static int judge(int accepted)
{
    int ok = connected && accepted;
    if (connected) last_ok = ok;
    return ok;
}

static int command(int accepted)
{
    int ok;
    pthread_mutex_lock(&lock);
    ok = judge(accepted);
    pthread_mutex_unlock(&lock);
    return ok;
}

int CAN_Get_DLL_Version(int32_t *main_ver, int32_t *minor_ver) { *main_ver = 1; *minor_ver = 0; return 1; }

int CAN_Connect(void)
{
    char path[512];
    const char *tmp = getenv("TMPDIR");
    int fd, ok = 0;
    pthread_mutex_lock(&lock);
    if (!connected) { /* the adapter is held through an exclusive lock on a file in the temp folder */
        snprintf(path, sizeof path, "%s/canbus-standin.lock", tmp && *tmp ? tmp : "/tmp");
        fd = open(path, O_RDWR | O_CREAT, 0666);
        if (fd >= 0 && flock(fd, LOCK_EX | LOCK_NB) == 0) {
            lock_fd = fd;
            connected = ok = 1;
            head = count = 0;
            last_ok = 1;
        } else if (fd >= 0) {
            close(fd);
        }
    }
    pthread_mutex_unlock(&lock);
    return ok;
}

int CAN_Disconnect(void)
{
    pthread_mutex_lock(&lock);
    int was = connected;
    if (connected) {
        flock(lock_fd, LOCK_UN);
        close(lock_fd);
        lock_fd = -1;
        connected = 0;
    }
    pthread_cond_broadcast(&arrived);
    pthread_mutex_unlock(&lock);
    return was;
}

int CAN_ReadFWVersion(uint8_t *version) { *version = 1; return 1; }

int CAN_Receive_Wait(can_msg_t *msg, int timeout_ms)
{
    struct timespec until;
    int got = 0;
    clock_gettime(CLOCK_REALTIME, &until);
    until.tv_sec += timeout_ms / 1000;
    until.tv_nsec += (long)(timeout_ms % 1000) * 1000000L;
    if (until.tv_nsec >= 1000000000L) { until.tv_sec++; until.tv_nsec -= 1000000000L; }
    pthread_mutex_lock(&lock);
    while (connected && count == 0)
        if (pthread_cond_timedwait(&arrived, &lock, &until) != 0) break;
    if (connected && count > 0) {
        *msg = fifo[head];
        head = (head + 1) % FIFO_SIZE;
        count--;
        got = 1;
    }
    pthread_mutex_unlock(&lock);
    return got;
}

int CAN_SetCANSpeed(int index) { return command(index >= 0 && index <= 15); }

int CAN_SetCANStopTransmit(void) { return command(1); }

int CAN_SetCANClearReceiveFIFO(void)
{
    int ok;
    pthread_mutex_lock(&lock);
    ok = judge(1);
    if (ok) head = count = 0;
    pthread_mutex_unlock(&lock);
    return ok;
}

int CAN_GetCANErrorCode(uint8_t *code)
{
    int ok;
    pthread_mutex_lock(&lock);
    ok = connected;
    if (ok) *code = last_ok ? 0x00 : 0xFF;
    pthread_mutex_unlock(&lock);
    return ok;
}

int CAN_SetCANFilter(can_filter_t *filter)
{
    int ok;
    pthread_mutex_lock(&lock);
    ok = judge(filter->num <= 13);
    if (ok) filters[filter->num] = *filter;
    pthread_mutex_unlock(&lock);
    return ok;
}

int CAN_SetCANSendMessage(can_msg_t *msg)
{
    int ok;
    pthread_mutex_lock(&lock);
    ok = judge(msg->dlc <= 8);
    if (ok && count < FIFO_SIZE) {
        fifo[(head + count) % FIFO_SIZE] = *msg;
        count++;
        pthread_cond_signal(&arrived);
    }
    pthread_mutex_unlock(&lock);
    return ok;
}
