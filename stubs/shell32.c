/*
 * Stand-in for the Windows shell32.dll under Mono on Linux (built as libshell32.so and
 * libShell32.so). It holds only the functions that SHFOpRap calls, with the struct layouts as
 * SHFOpRap declares them, and does their work on this machine's files: type names from the
 * path, no icons, the freedesktop trash for deletes, rename/move/copy of the first entry, the
 * home folder for special folders, and the item's details on standard output in place of the
 * shell's property sheet.
 */
#define _GNU_SOURCE
#include <ctype.h>
#include <dirent.h>
#include <errno.h>
#include <fcntl.h>
#include <limits.h>
#include <stdint.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <sys/stat.h>
#include <time.h>
#include <unistd.h>

typedef int32_t BOOL;
typedef uint16_t WCHAR;

#define SHGFI_TYPENAME 0x400
#define SHGFI_USEFILEATTRIBUTES 0x10
#define FO_MOVE 1
#define FO_COPY 2
#define FO_DELETE 3
#define FO_RENAME 4

typedef struct {
    void *hIcon;
    int32_t iIcon;
    uint32_t dwAttributes;
    char szDisplayName[260];
    char szTypeName[80];
} SHFILEINFO;

typedef struct {
    void *hwnd;
    uint32_t wFunc;
    const WCHAR *pFrom;
    const WCHAR *pTo;
    uint16_t fFlags;
    BOOL fAnyOperationsAborted;
    void *hNameMappings;
    const WCHAR *lpszProgressTitle;
} SHFILEOPSTRUCT;

typedef struct {
    int32_t cbSize;
    int32_t fMask;
    void *hwnd;
    const WCHAR *lpVerb;
    const WCHAR *lpFile;
    const WCHAR *lpParameters;
    const WCHAR *lpDirectory;
    int32_t nShow;
    void *hInstApp;
    void *lpIDList;
    const char *lpClass;
    void *hkeyClass;
    int32_t dwHotKey;
    void *hIcon;
    void *hProcess;
} SHELLEXECUTEINFO;

/*
 * First entry of a UTF-16 list (up to its first null) as UTF-8; 0 when empty or too long.
 * Backslashes become slashes, as the Windows shell takes both and MONO_IOMAP keeps them.
 */
static int to_utf8(const WCHAR *s, char *out, size_t size)
{
    size_t n = 0;
    if (s == NULL) {
        return 0;
    }
    for (; *s; s++) {
        uint32_t c = *s;
        if (c >= 0xD800 && c < 0xDC00 && s[1] >= 0xDC00 && s[1] < 0xE000) {
            c = 0x10000 + ((c - 0xD800) << 10) + (s[1] - 0xDC00);
            s++;
        }
        if (n + 4 >= size) {
            return 0;
        }
        if (c == '\\') {
            out[n++] = '/';
        } else if (c < 0x80) {
            out[n++] = (char)c;
        } else if (c < 0x800) {
            out[n++] = (char)(0xC0 | (c >> 6));
            out[n++] = (char)(0x80 | (c & 0x3F));
        } else if (c < 0x10000) {
            out[n++] = (char)(0xE0 | (c >> 12));
            out[n++] = (char)(0x80 | ((c >> 6) & 0x3F));
            out[n++] = (char)(0x80 | (c & 0x3F));
        } else {
            out[n++] = (char)(0xF0 | (c >> 18));
            out[n++] = (char)(0x80 | ((c >> 12) & 0x3F));
            out[n++] = (char)(0x80 | ((c >> 6) & 0x3F));
            out[n++] = (char)(0x80 | (c & 0x3F));
        }
    }
    out[n] = '\0';
    return n > 0;
}

static const char *base_name(const char *path)
{
    const char *slash = strrchr(path, '/');
    return slash ? slash + 1 : path;
}

BOOL SHGetSpecialFolderPath(void *hwnd, char *path, uint32_t folder, BOOL create)
{
    const char *home = getenv("HOME");
    snprintf(path, 256, "%s", home ? home : "/");
    return 1;
}

intptr_t SHGetFileInfo(const char *path, uint32_t attributes, SHFILEINFO *info, uint32_t size, uint32_t flags)
{
    struct stat st;
    int exists = path != NULL && stat(path, &st) == 0;

    if (!exists && !(flags & SHGFI_USEFILEATTRIBUTES)) {
        return 0;
    }
    info->hIcon = NULL;
    info->iIcon = 0;
    if (flags & SHGFI_TYPENAME) {
        const char *dot = strrchr(base_name(path), '.');
        if (exists && S_ISDIR(st.st_mode)) {
            snprintf(info->szTypeName, sizeof info->szTypeName, "ファイル フォルダー");
        } else if (dot != NULL && dot[1] != '\0' && strlen(dot) < 40) {
            char ext[40];
            size_t i;
            for (i = 0; dot[i + 1]; i++) {
                ext[i] = (char)toupper((unsigned char)dot[i + 1]);
            }
            ext[i] = '\0';
            snprintf(info->szTypeName, sizeof info->szTypeName, "%s ファイル", ext);
        } else {
            snprintf(info->szTypeName, sizeof info->szTypeName, "ファイル");
        }
    }
    return 1;
}

int ShellExecuteEx(SHELLEXECUTEINFO *info)
{
    char verb[32], path[PATH_MAX], when[64];
    struct stat st;

    if (!to_utf8(info->lpVerb, verb, sizeof verb) || strcmp(verb, "Properties") != 0
        || !to_utf8(info->lpFile, path, sizeof path) || stat(path, &st) != 0) {
        return 0;
    }
    strftime(when, sizeof when, "%Y/%m/%d %H:%M:%S", localtime(&st.st_mtime));
    printf("[プロパティ]\n場所: %s\nサイズ: %lld バイト\n更新日時: %s\n", path, (long long)st.st_size, when);
    fflush(stdout);
    return 1;
}

static int copy_tree(const char *from, const char *to)
{
    struct stat st;
    if (lstat(from, &st) != 0) {
        return -1;
    }
    if (S_ISDIR(st.st_mode)) {
        DIR *dir;
        struct dirent *entry;
        int rc = 0;
        if (mkdir(to, st.st_mode & 07777) != 0 || (dir = opendir(from)) == NULL) {
            return -1;
        }
        while (rc == 0 && (entry = readdir(dir)) != NULL) {
            char src[PATH_MAX], dst[PATH_MAX];
            if (strcmp(entry->d_name, ".") == 0 || strcmp(entry->d_name, "..") == 0) {
                continue;
            }
            snprintf(src, sizeof src, "%s/%s", from, entry->d_name);
            snprintf(dst, sizeof dst, "%s/%s", to, entry->d_name);
            rc = copy_tree(src, dst);
        }
        closedir(dir);
        return rc;
    } else {
        char buf[65536];
        ssize_t n;
        int in = open(from, O_RDONLY), out, rc = 0;
        if (in < 0) {
            return -1;
        }
        out = open(to, O_WRONLY | O_CREAT | O_EXCL, st.st_mode & 07777);
        if (out < 0) {
            close(in);
            return -1;
        }
        while ((n = read(in, buf, sizeof buf)) > 0) {
            if (write(out, buf, (size_t)n) != n) {
                rc = -1;
                break;
            }
        }
        if (n < 0) {
            rc = -1;
        }
        close(in);
        close(out);
        return rc;
    }
}

static int remove_tree(const char *path)
{
    struct stat st;
    if (lstat(path, &st) != 0) {
        return -1;
    }
    if (S_ISDIR(st.st_mode)) {
        DIR *dir = opendir(path);
        struct dirent *entry;
        if (dir == NULL) {
            return -1;
        }
        while ((entry = readdir(dir)) != NULL) {
            char child[PATH_MAX];
            if (strcmp(entry->d_name, ".") == 0 || strcmp(entry->d_name, "..") == 0) {
                continue;
            }
            snprintf(child, sizeof child, "%s/%s", path, entry->d_name);
            remove_tree(child);
        }
        closedir(dir);
        return rmdir(path);
    }
    return unlink(path);
}

/* Renames, or copies and removes where the two lie on different file systems. */
static int move_item(const char *from, const char *to)
{
    struct stat st;
    if (lstat(to, &st) == 0) {
        return -1;
    }
    if (rename(from, to) == 0) {
        return 0;
    }
    if (errno != EXDEV || copy_tree(from, to) != 0) {
        return -1;
    }
    return remove_tree(from);
}

static void url_encode(const char *s, char *out, size_t size)
{
    size_t n = 0;
    for (; *s && n + 4 < size; s++) {
        unsigned char c = (unsigned char)*s;
        if (isalnum(c) || strchr("/-_.~", c)) {
            out[n++] = (char)c;
        } else {
            n += (size_t)snprintf(out + n, size - n, "%%%02X", c);
        }
    }
    out[n] = '\0';
}

/* Moves the item into the freedesktop trash of the user's home, with its .trashinfo. */
static int trash(const char *path)
{
    char absolute[PATH_MAX], trashdir[PATH_MAX], files[PATH_MAX], info[PATH_MAX];
    char name[PATH_MAX], target[PATH_MAX], infofile[PATH_MAX], encoded[PATH_MAX * 3], when[32];
    const char *data = getenv("XDG_DATA_HOME");
    time_t now = time(NULL);
    int fd = -1, i;
    FILE *f;

    if (realpath(path, absolute) == NULL) {
        return -1;
    }
    if (data != NULL && *data) {
        snprintf(trashdir, sizeof trashdir, "%s/Trash", data);
    } else {
        snprintf(trashdir, sizeof trashdir, "%s/.local/share/Trash", getenv("HOME") ? getenv("HOME") : "");
    }
    snprintf(files, sizeof files, "%s/files", trashdir);
    snprintf(info, sizeof info, "%s/info", trashdir);
    for (i = 1; trashdir[i]; i++) {
        if (trashdir[i] == '/') {
            trashdir[i] = '\0';
            mkdir(trashdir, 0700);
            trashdir[i] = '/';
        }
    }
    mkdir(trashdir, 0700);
    mkdir(files, 0700);
    mkdir(info, 0700);

    for (i = 1; fd < 0 && i < 10000; i++) {
        if (i == 1) {
            snprintf(name, sizeof name, "%s", base_name(absolute));
        } else {
            snprintf(name, sizeof name, "%s.%d", base_name(absolute), i);
        }
        snprintf(infofile, sizeof infofile, "%s/%s.trashinfo", info, name);
        snprintf(target, sizeof target, "%s/%s", files, name);
        if (access(target, F_OK) == 0) {
            continue;
        }
        fd = open(infofile, O_WRONLY | O_CREAT | O_EXCL, 0600);
        if (fd < 0 && errno != EEXIST) {
            return -1;
        }
    }
    if (fd < 0 || (f = fdopen(fd, "w")) == NULL) {
        return -1;
    }
    url_encode(absolute, encoded, sizeof encoded);
    strftime(when, sizeof when, "%Y-%m-%dT%H:%M:%S", localtime(&now));
    fprintf(f, "[Trash Info]\nPath=%s\nDeletionDate=%s\n", encoded, when);
    fclose(f);
    if (move_item(absolute, target) != 0) {
        unlink(infofile);
        return -1;
    }
    return 0;
}

/* Whether the folder "to" is "from" itself or lies inside it, as the shell refuses then. */
static int inside(const char *from, const char *to)
{
    char a[PATH_MAX], b[PATH_MAX];
    size_t n;
    if (realpath(from, a) == NULL || realpath(to, b) == NULL) {
        return 1;
    }
    n = strlen(a);
    return strncmp(a, b, n) == 0 && (b[n] == '\0' || b[n] == '/');
}

int SHFileOperation(SHFILEOPSTRUCT *op)
{
    char from[PATH_MAX], to[PATH_MAX], target[PATH_MAX * 2];
    struct stat st;

    if (!to_utf8(op->pFrom, from, sizeof from) || lstat(from, &st) != 0) {
        return 2;
    }
    switch (op->wFunc) {
    case FO_DELETE:
        return trash(from) == 0 ? 0 : 1;
    case FO_RENAME:
        if (!to_utf8(op->pTo, to, sizeof to)) {
            return 2;
        }
        return move_item(from, to) == 0 ? 0 : 1;
    case FO_MOVE:
    case FO_COPY:
        if (!to_utf8(op->pTo, to, sizeof to) || stat(to, &st) != 0 || !S_ISDIR(st.st_mode)) {
            return 2;
        }
        snprintf(target, sizeof target, "%s/%s", to, base_name(from));
        if (inside(from, to)) {
            return 1;
        }
        if (op->wFunc == FO_MOVE) {
            return move_item(from, target) == 0 ? 0 : 1;
        }
        if (lstat(target, &st) == 0) {
            return 1;
        }
        return copy_tree(from, target) == 0 ? 0 : 1;
    default:
        return 1;
    }
}
