/*
 * Stand-in for the kernel32.dll calls that the program makes through DllImport, so that it runs
 * under Mono on Linux: FindFirstFile, FindNextFile, FindClose, GetLastError, SetLastError,
 * GetFileAttributes and GetFileInformationByHandle, done with opendir, readdir and stat.
 * Duplicates.exe.config maps kernel32.dll onto this library (libkernel32.so).
 */
#include <dirent.h>
#include <errno.h>
#include <stdio.h>
#include <stdint.h>
#include <stdlib.h>
#include <string.h>
#include <sys/stat.h>

#define INVALID_HANDLE_VALUE ((void *)-1)
#define INVALID_FILE_ATTRIBUTES 0xFFFFFFFFu
#define FILE_ATTRIBUTE_DIRECTORY 0x10
#define FILE_ATTRIBUTE_NORMAL 0x80
#define ERROR_PATH_NOT_FOUND 3
#define ERROR_ACCESS_DENIED 5
#define ERROR_INVALID_HANDLE 6
#define ERROR_NO_MORE_FILES 18
#define ERROR_GEN_FAILURE 31

typedef struct { uint32_t low, high; } FILETIME;

/* CharSet.Auto: Mono hands the names over as 8-bit (UTF-8) text. */
typedef struct {
    uint32_t dwFileAttributes;
    FILETIME ftCreationTime, ftLastAccessTime, ftLastWriteTime;
    uint32_t nFileSizeHigh, nFileSizeLow;
    uint32_t dwReserved0, dwReserved1;
    char cFileName[16384];
    char cAlternateFileName[14];
} WIN32_FIND_DATA;

typedef struct {
    uint32_t FileAttributes;
    FILETIME CreationTime, LastAccessTime, LastWriteTime;
    uint32_t VolumeSerialNumber;
    uint32_t nFileSizeHigh, nFileSizeLow;
    uint32_t NumberOfLinks;
    uint32_t FileIndexHigh, FileIndexLow;
} BY_HANDLE_FILE_INFORMATION;

typedef struct {
    DIR *dir;
    char *path;
} FIND_HANDLE;

static __thread int last_error = 0;

int GetLastError(void) { return last_error; }

void SetLastError(int code) { last_error = code; }

static void set_error_from_errno(void)
{
    if (errno == ENOENT || errno == ENOTDIR) last_error = ERROR_PATH_NOT_FOUND;
    else if (errno == EACCES || errno == EPERM) last_error = ERROR_ACCESS_DENIED;
    else last_error = ERROR_GEN_FAILURE;
}

/* UTF-16 path in the code's Windows form to a UTF-8 Linux path: the \\?\ prefix and a final \*
   pattern are dropped, and every backslash is read as '/'. */
static char *to_path(const uint16_t *name)
{
    size_t n = 0, o = 0;
    while (name[n]) n++;
    if (n >= 4 && name[0] == '\\' && name[1] == '\\' && name[2] == '?' && name[3] == '\\') { name += 4; n -= 4; }
    if (n >= 2 && name[n - 2] == '\\' && name[n - 1] == '*') n -= 2;
    char *path = malloc(n * 3 + 2);
    for (size_t i = 0; i < n; i++) {
        uint32_t c = name[i];
        if (c >= 0xD800 && c < 0xDC00 && i + 1 < n && name[i + 1] >= 0xDC00 && name[i + 1] < 0xE000)
            c = 0x10000 + ((c - 0xD800) << 10) + (name[++i] - 0xDC00);
        if (c == '\\') c = '/';
        if (c < 0x80) path[o++] = (char)c;
        else if (c < 0x800) { path[o++] = 0xC0 | (c >> 6); path[o++] = 0x80 | (c & 0x3F); }
        else if (c < 0x10000) { path[o++] = 0xE0 | (c >> 12); path[o++] = 0x80 | ((c >> 6) & 0x3F); path[o++] = 0x80 | (c & 0x3F); }
        else { path[o++] = 0xF0 | (c >> 18); path[o++] = 0x80 | ((c >> 12) & 0x3F); path[o++] = 0x80 | ((c >> 6) & 0x3F); path[o++] = 0x80 | (c & 0x3F); }
    }
    path[o] = 0;
    return path;
}

/* 100 ns ticks since 1601. */
static FILETIME to_filetime(struct timespec t)
{
    uint64_t ticks = ((uint64_t)t.tv_sec + 11644473600ULL) * 10000000ULL + (uint64_t)t.tv_nsec / 100;
    FILETIME ft = { (uint32_t)ticks, (uint32_t)(ticks >> 32) };
    return ft;
}

static uint32_t attributes(const struct stat *st)
{
    return S_ISDIR(st->st_mode) ? FILE_ATTRIBUTE_DIRECTORY : FILE_ATTRIBUTE_NORMAL;
}

/* Fills the next entry of the folder; a link is reported itself, not its target. */
static int next_entry(FIND_HANDLE *h, WIN32_FIND_DATA *data)
{
    struct dirent *entry = readdir(h->dir);
    if (!entry) return 0;
    size_t len = strlen(h->path) + strlen(entry->d_name) + 2;
    char *full = malloc(len);
    struct stat st;
    snprintf(full, len, "%s/%s", h->path, entry->d_name);
    memset(&st, 0, sizeof st);
    lstat(full, &st);
    free(full);
    data->dwFileAttributes = attributes(&st);
    data->ftCreationTime = to_filetime(st.st_ctim);
    data->ftLastAccessTime = to_filetime(st.st_atim);
    data->ftLastWriteTime = to_filetime(st.st_mtim);
    data->nFileSizeHigh = (uint32_t)((uint64_t)st.st_size >> 32);
    data->nFileSizeLow = (uint32_t)st.st_size;
    strncpy(data->cFileName, entry->d_name, sizeof data->cFileName - 1);
    return 1;
}

void *FindFirstFile(const uint16_t *pattern, WIN32_FIND_DATA *data)
{
    FIND_HANDLE *h = malloc(sizeof *h);
    memset(data, 0, sizeof *data);
    h->path = to_path(pattern);
    h->dir = opendir(h->path);
    if (!h->dir || !next_entry(h, data)) {
        set_error_from_errno();
        if (h->dir) closedir(h->dir);
        free(h->path);
        free(h);
        return INVALID_HANDLE_VALUE;
    }
    return h;
}

int FindNextFile(FIND_HANDLE *h, WIN32_FIND_DATA *data)
{
    memset(data, 0, sizeof *data);
    if (!h || h == INVALID_HANDLE_VALUE) { last_error = ERROR_INVALID_HANDLE; return 0; }
    if (next_entry(h, data)) return 1;
    last_error = ERROR_NO_MORE_FILES;
    return 0;
}

int FindClose(FIND_HANDLE *h)
{
    if (!h || h == INVALID_HANDLE_VALUE) { last_error = ERROR_INVALID_HANDLE; return 0; }
    closedir(h->dir);
    free(h->path);
    free(h);
    return 1;
}

uint32_t GetFileAttributes(const uint16_t *name)
{
    char *path = to_path(name);
    struct stat st;
    int failed = stat(path, &st);
    free(path);
    if (failed) { set_error_from_errno(); return INVALID_FILE_ATTRIBUTES; }
    return attributes(&st);
}

/* Under Mono a FileStream's handle is its file descriptor. */
int GetFileInformationByHandle(intptr_t handle, BY_HANDLE_FILE_INFORMATION *info)
{
    struct stat st;
    memset(info, 0, sizeof *info);
    if (fstat((int)handle, &st)) { set_error_from_errno(); return 0; }
    info->FileAttributes = attributes(&st);
    info->CreationTime = to_filetime(st.st_ctim);
    info->LastAccessTime = to_filetime(st.st_atim);
    info->LastWriteTime = to_filetime(st.st_mtim);
    info->VolumeSerialNumber = (uint32_t)st.st_dev;
    info->nFileSizeHigh = (uint32_t)((uint64_t)st.st_size >> 32);
    info->nFileSizeLow = (uint32_t)st.st_size;
    info->NumberOfLinks = (uint32_t)st.st_nlink;
    info->FileIndexHigh = (uint32_t)((uint64_t)st.st_ino >> 32);
    info->FileIndexLow = (uint32_t)st.st_ino;
    return 1;
}
