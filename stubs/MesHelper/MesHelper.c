/* Stand-in for the factory's MES helper library: there is no MES server behind it. It keeps the
   check-in state (which SNs are in the station, with their check-flow ids) in process memory and
   answers in the JSON shapes the station program reads. Build: gcc -shared -fPIC -O2 -o libMesHelper.so MesHelper.c */
#include <pthread.h>
#include <stdarg.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>

typedef int (*MESBackFunc)(char *data);

static pthread_mutex_t lock = PTHREAD_MUTEX_INITIALIZER;
static int handles, flows;               /* handles 1..handles are valid; last check-flow id */
static struct visit { char *sn; int flow; } *in;
static int nin, capin;

/* JSON string body of s (quotes, backslashes and control characters escaped) in a malloc'd buffer. */
static char *esc(const char *s) {
    char *o = malloc(strlen(s) * 6 + 1), *p = o;
    for (; *s; s++) {
        unsigned char c = (unsigned char)*s;
        if (c == '"' || c == '\\') { *p++ = '\\'; *p++ = c; }
        else if (c < 0x20) p += sprintf(p, "\\u%04x", c);
        else *p++ = c;
    }
    *p = 0;
    return o;
}

/* Writes the answer into info (at most *len bytes, NUL included), sets *len to its length, returns rc. */
static int answer(char *info, int *len, int rc, const char *fmt, ...) {
    va_list ap;
    va_start(ap, fmt);
    int n = *len > 0 ? vsnprintf(info, *len, fmt, ap) : 0;
    va_end(ap);
    *len = n < 0 ? 0 : n < *len ? n : *len - 1;
    return rc;
}

static int find(const char *sn) {
    for (int i = 0; i < nin; i++) if (!strcmp(in[i].sn, sn)) return i;
    return -1;
}

int MesInit(MESBackFunc func, int *hMes, char *sInfo, int *InfoLen) {
    pthread_mutex_lock(&lock);
    *hMes = ++handles;
    pthread_mutex_unlock(&lock);
    if (func) { char line[64]; snprintf(line, sizeof line, "MesInit: handle %d", *hMes); func(line); }
    return answer(sInfo, InfoLen, 0, "{\"H_MSG\":\"MesHelper stand-in 1.0\"}");
}

int MesStart(int hMes, const char *SN, const char *ActionName, const char *toolName, char *sInfo, int *InfoLen) {
    (void)ActionName; (void)toolName;
    if (hMes <= 0 || hMes > handles) return answer(sInfo, InfoLen, 1, "{\"H_MSG\":\"无效的MES句柄 %d\"}", hMes);
    if (!SN || !*SN) return answer(sInfo, InfoLen, 2, "{\"H_MSG\":\"SN为空，不可入站\"}");
    pthread_mutex_lock(&lock);
    int i = find(SN);
    if (i < 0) {
        if (nin == capin) in = realloc(in, (capin = capin ? capin * 2 : 16) * sizeof *in);
        i = nin++;
        in[i].sn = strdup(SN);
    }
    int flow = in[i].flow = ++flows;      /* checking in again starts a new flow */
    pthread_mutex_unlock(&lock);
    char *e = esc(SN);
    int rc = answer(sInfo, InfoLen, 0, "{\"H_MSG\":\"MES response:\",\"DATA\":{\"CSN\":\"%s\",\"G_CHECKFLOWID\":\"%d\"}}", e, flow);
    free(e);
    return rc;
}

int MesEnd2(int hMes, const char *SN, const char *SNType, const char *ActionName, const char *toolName,
            const char *ErrorCode, const char *AllData, char *sInfo, int *InfoLen) {
    (void)SNType; (void)ActionName; (void)toolName; (void)AllData;
    if (hMes <= 0 || hMes > handles) return answer(sInfo, InfoLen, 1, "{\"H_MSG\":\"无效的MES句柄 %d\"}", hMes);
    char *e = esc(SN ? SN : "");
    pthread_mutex_lock(&lock);
    int i = SN ? find(SN) : -1, flow = 0, rc;
    if (i >= 0) {                         /* check-out ends the visit, passed or not */
        flow = in[i].flow;
        free(in[i].sn);
        in[i] = in[--nin];
    }
    pthread_mutex_unlock(&lock);
    if (i < 0) rc = answer(sInfo, InfoLen, 3, "{\"H_MSG\":\"SN %s 未入站，不可出站\"}", e);
    else rc = answer(sInfo, InfoLen, 0, "{\"H_MSG\":\"MES response:\",\"CSN\":\"%s\",\"G_CHECKFLOWID\":\"%d\",\"G_NEXTWS\":\"%s\"}",
                     e, flow, ErrorCode && !strcmp(ErrorCode, "0") ? "过站成功" : "测试NG，不可过站");
    free(e);
    return rc;
}
