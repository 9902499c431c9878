/*
 * Stand-in for Windows' netapi32.dll, which cannot be had here. It exports the two functions
 * QDBSetup's MyNetUtil calls: NetWkstaGetInfo (level 100 only, local machine only) and
 * NetApiBufferFree. The data is this machine's host name (before the first dot, upper-case,
 * at most 15 characters like a NetBIOS name) and its NIS domain name as the workgroup, or
 * WORKGROUP (Windows' default workgroup) when none is set. Strings are UTF-16, as Mono
 * marshals LPWStr; the structure and its strings sit in one malloc'd block.
 */
#include <ctype.h>
#include <stdint.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <unistd.h>
#include <sys/utsname.h>

typedef uint16_t WCHAR;

typedef struct {
    int32_t wki100_platform_id;
    WCHAR *wki100_computername;
    WCHAR *wki100_langroup;
    int32_t wki100_ver_major;
    int32_t wki100_ver_minor;
} WKSTA_INFO_100;

#define NERR_Success 0
#define ERROR_INVALID_LEVEL 124
#define ERROR_NOT_ENOUGH_MEMORY 8
#define ERROR_BAD_NETPATH 53
#define PLATFORM_ID_NT 500

static WCHAR *put_wide(WCHAR *dst, const char *src)
{
    while (*src) *dst++ = (WCHAR)(unsigned char)*src++;
    *dst++ = 0;
    return dst;
}

int NetWkstaGetInfo(const WCHAR *server, int level, void **info)
{
    char host[256] = "", group[256] = "";
    struct utsname un;
    WKSTA_INFO_100 *wi;
    size_t i;

    *info = NULL;
    if (server && server[0]) return ERROR_BAD_NETPATH;
    if (level != 100) return ERROR_INVALID_LEVEL;

    gethostname(host, sizeof host - 1);
    host[strcspn(host, ".")] = 0;
    host[15] = 0;
    for (i = 0; host[i]; i++) host[i] = (char)toupper((unsigned char)host[i]);
    if (getdomainname(group, sizeof group - 1) != 0 || !group[0] || strcmp(group, "(none)") == 0)
        strcpy(group, "WORKGROUP");

    wi = malloc(sizeof *wi + (strlen(host) + strlen(group) + 2) * sizeof(WCHAR));
    if (!wi) return ERROR_NOT_ENOUGH_MEMORY;
    wi->wki100_platform_id = PLATFORM_ID_NT;
    wi->wki100_computername = (WCHAR *)(wi + 1);
    wi->wki100_langroup = put_wide(wi->wki100_computername, host);
    put_wide(wi->wki100_langroup, group);
    wi->wki100_ver_major = wi->wki100_ver_minor = 0;
    if (uname(&un) == 0)
        sscanf(un.release, "%d.%d", &wi->wki100_ver_major, &wi->wki100_ver_minor);
    *info = wi;
    return NERR_Success;
}

int NetApiBufferFree(void *buf)
{
    free(buf);
    return NERR_Success;
}
