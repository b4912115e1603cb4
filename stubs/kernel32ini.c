/*
 * Stand-in for Kernel32's GetPrivateProfileStringW and WritePrivateProfileStringW, for
 * machines without Windows. Mono binds "Kernel32.dll" imports to the process itself, so this
 * library is loaded with LD_PRELOAD. Strings are UTF-16 as Mono passes them; a backslash in a
 * path is a separator, as on Windows; files are read and written as UTF-8 text.
 */
#include <ctype.h>
#include <stdint.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <strings.h>
#include "utf16.h"

/* UTF-8 into at most size-1 UTF-16 units plus a terminating 0; returns the units copied. */
static int from_utf8(const char *s, wchar16 *out, int size)
{
    int o = 0;
    const unsigned char *p = (const unsigned char *)s;
    if (size <= 0) return 0;
    while (*p) {
        uint32_t c = *p++;
        int more = c >= 0xF0 ? 3 : c >= 0xE0 ? 2 : c >= 0xC0 ? 1 : 0;
        if (more) c &= 0x3F >> more;
        while (more-- > 0 && (*p & 0xC0) == 0x80) c = c << 6 | (*p++ & 0x3F);
        if (c >= 0x10000) {
            if (o + 2 > size - 1) break;
            c -= 0x10000;
            out[o++] = 0xD800 + (c >> 10);
            out[o++] = 0xDC00 + (c & 0x3FF);
        } else {
            if (o + 1 > size - 1) break;
            out[o++] = (wchar16)c;
        }
    }
    out[o] = 0;
    return o;
}

static char *path_utf8(const wchar16 *w)
{
    char *p = to_utf8(w);
    for (char *c = p; *c; c++)
        if (*c == '\\') *c = '/';
    return p;
}

/* Trims spaces in place and returns the start. */
static char *trim(char *s)
{
    while (isspace((unsigned char)*s)) s++;
    char *e = s + strlen(s);
    while (e > s && isspace((unsigned char)e[-1])) *--e = 0;
    return s;
}

/* The file's lines (malloc'ed, without line ends); *count gets their number. NULL if unreadable. */
static char **read_lines(const char *path, int *count)
{
    FILE *f = fopen(path, "rb");
    *count = 0;
    if (!f) return NULL;
    char **lines = NULL;
    char *line = NULL;
    size_t cap = 0;
    ssize_t len;
    while ((len = getline(&line, &cap, f)) >= 0) {
        while (len > 0 && (line[len - 1] == '\n' || line[len - 1] == '\r')) line[--len] = 0;
        lines = realloc(lines, sizeof(char *) * (*count + 1));
        lines[(*count)++] = strdup(line);
    }
    free(line);
    fclose(f);
    return lines;
}

static void free_lines(char **lines, int count)
{
    for (int i = 0; i < count; i++) free(lines[i]);
    free(lines);
}

/* Whether the line is "[name]" for this section, ignoring case and spaces. */
static int is_section(const char *line, const char *section, int *any)
{
    char *copy = strdup(line), *t = trim(copy);
    size_t n = strlen(t);
    int hit = 0;
    *any = n >= 2 && t[0] == '[' && t[n - 1] == ']';
    if (*any) {
        t[n - 1] = 0;
        hit = strcasecmp(trim(t + 1), section) == 0;
    }
    free(copy);
    return hit;
}

/* The value of "key=value" when the line holds this key (malloc'ed), else NULL. */
static char *key_value(const char *line, const char *key)
{
    const char *eq = strchr(line, '=');
    if (!eq) return NULL;
    char *name = strndup(line, eq - line);
    char *value = NULL;
    if (strcasecmp(trim(name), key) == 0) {
        char *v = strdup(eq + 1);
        value = strdup(trim(v));
        free(v);
    }
    free(name);
    return value;
}

int GetPrivateProfileStringW(const wchar16 *wszSection, const wchar16 *wszKey, const wchar16 *defaultReturn,
                             wchar16 *wszValue, int size, const wchar16 *wszPath)
{
    char *path = path_utf8(wszPath), *section = to_utf8(wszSection), *key = to_utf8(wszKey);
    char *sec = trim(section), *name = trim(key), *found = NULL;
    int count, in = 0, any;
    char **lines = read_lines(path, &count);
    for (int i = 0; i < count && !found; i++) {
        int hit = is_section(lines[i], sec, &any);
        if (any) in = hit;
        else if (in) found = key_value(lines[i], name);
    }
    int n;
    if (found) {
        n = from_utf8(found, wszValue, size);
    } else {
        static const wchar16 empty[1] = { 0 };
        char *def = to_utf8(defaultReturn ? defaultReturn : empty);
        n = from_utf8(def, wszValue, size);
        free(def);
    }
    free(found);
    free_lines(lines, count);
    free(path); free(section); free(key);
    return n;
}

int WritePrivateProfileStringW(const wchar16 *wszSection, const wchar16 *wszKey, const wchar16 *wszValue,
                               const wchar16 *wszPath)
{
    char *path = path_utf8(wszPath), *section = to_utf8(wszSection), *key = to_utf8(wszKey);
    char *value = to_utf8(wszValue), *sec = trim(section), *name = trim(key);
    int count, in = 0, any, replace = -1, insert = -1;
    char **lines = read_lines(path, &count);
    for (int i = 0; i < count && replace < 0; i++) {
        int hit = is_section(lines[i], sec, &any);
        char *old;
        if (any) in = hit;
        if (in && (any || trim(lines[i])[0])) insert = i + 1; /* after the section's last line */
        if (!any && in && (old = key_value(lines[i], name))) {
            replace = i;
            free(old);
        }
    }
    int ok = 0;
    FILE *f = fopen(path, "wb");
    if (f) {
        for (int i = 0; i <= count; i++) {
            if (i == insert && replace < 0) fprintf(f, "%s=%s\n", name, value);
            if (i == count) break;
            if (i == replace) fprintf(f, "%s=%s\n", name, value);
            else fprintf(f, "%s\n", lines[i]);
        }
        if (insert < 0) fprintf(f, "[%s]\n%s=%s\n", sec, name, value);
        ok = fclose(f) == 0;
    }
    free_lines(lines, count);
    free(path); free(section); free(key); free(value);
    return ok;
}
