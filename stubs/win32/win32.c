/*
 * Stand-in for the Windows calls that AdsKiller and InstallAK make, for running them under Mono
 * on Linux. Built with gcc into libkernel32.so, libversion.so and libuser32.so (see build.sh);
 * Mono finds them through LD_LIBRARY_PATH.
 *
 *   kernel32: GetModuleFileName (this process's executable), GetCommandLine (the process's
 *             arguments, joined with spaces).
 *   version:  GetFileVersionInfoSize, GetFileVersionInfo and VerQueryValue, which read the
 *             VS_VERSION_INFO resource of a PE file.
 *   user32:   ReleaseCapture and SendMessage, which do nothing: the window is not moved here.
 *
 * Strings cross as UTF-8, as Mono marshals them on Linux.
 */
#include <stdint.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <unistd.h>

unsigned int GetModuleFileName(void *module, char *name, unsigned int size)
{
    ssize_t len;
    if (size == 0)
        return 0;
    len = readlink("/proc/self/exe", name, size - 1);
    if (len < 0)
        len = 0;
    name[len] = 0;
    return (unsigned int)len;
}

char *GetCommandLine(void)
{
    static char line[32768];
    size_t len, i;
    FILE *cmdline;
    if (line[0])
        return line;
    cmdline = fopen("/proc/self/cmdline", "rb");
    if (!cmdline)
        return line;
    len = fread(line, 1, sizeof(line) - 1, cmdline);
    fclose(cmdline);
    while (len > 0 && line[len - 1] == 0)
        len--;
    for (i = 0; i < len; i++)
        if (line[i] == 0)
            line[i] = ' ';
    line[len] = 0;
    return line;
}

static unsigned u16(const unsigned char *p) { return p[0] | p[1] << 8; }
static unsigned u32(const unsigned char *p) { return u16(p) | (unsigned)u16(p + 2) << 16; }

/* Reads the whole file; NULL on failure. */
static unsigned char *read_file(const char *path, long *size)
{
    unsigned char *data = NULL;
    FILE *file = fopen(path, "rb");
    if (!file)
        return NULL;
    if (fseek(file, 0, SEEK_END) == 0 && (*size = ftell(file)) > 0 && fseek(file, 0, SEEK_SET) == 0) {
        data = malloc(*size);
        if (data && fread(data, 1, *size, file) != (size_t)*size) {
            free(data);
            data = NULL;
        }
    }
    fclose(file);
    return data;
}

/* Finds the first RT_VERSION resource: its offset in the file and its size; 0 when there is none. */
static int find_version(const unsigned char *pe, long size, long *offset, unsigned *length)
{
    long nt, opt, sections, dir, entry, data;
    unsigned nsections, optsize, rva, i, level, count;
    long res_rva = 0, res_offset = -1;
    if (size < 0x40 || pe[0] != 'M' || pe[1] != 'Z')
        return 0;
    nt = u32(pe + 0x3c);
    if (nt + 24 > size || memcmp(pe + nt, "PE\0\0", 4) != 0)
        return 0;
    nsections = u16(pe + nt + 6);
    optsize = u16(pe + nt + 20);
    opt = nt + 24;
    /* The resource table is data directory 2, after 96 (PE32) or 112 (PE32+) bytes. */
    dir = opt + (u16(pe + opt) == 0x20b ? 112 : 96) + 2 * 8;
    if (dir + 8 > size)
        return 0;
    rva = u32(pe + dir);
    sections = opt + optsize;
    for (i = 0; i < nsections && sections + 40 * (i + 1) <= size; i++) {
        const unsigned char *s = pe + sections + 40 * i;
        unsigned va = u32(s + 12), vsize = u32(s + 8), raw = u32(s + 16), rawptr = u32(s + 20);
        if (rva >= va && rva < va + (vsize > raw ? vsize : raw)) {
            res_rva = va;
            res_offset = rawptr;
            break;
        }
    }
    if (res_offset < 0 || rva == 0)
        return 0;
    /* Three levels: type (16 is RT_VERSION), then name and language, where the first entry is taken. */
    entry = res_offset + (rva - res_rva);
    for (level = 0; level < 3; level++) {
        if (entry + 16 > size)
            return 0;
        count = u16(pe + entry + 12) + u16(pe + entry + 14);
        for (i = 0; i < count; i++) {
            const unsigned char *e = pe + entry + 16 + 8 * i;
            if (e + 8 > pe + size)
                return 0;
            if (level > 0 || u32(e) == 16)
                break;
        }
        if (i == count)
            return 0;
        data = u32(pe + entry + 16 + 8 * i + 4);
        if (level < 2 && !(data & 0x80000000u))
            return 0;
        entry = res_offset + (rva - res_rva) + (data & 0x7fffffff);
    }
    if (entry + 8 > size)
        return 0;
    data = u32(pe + entry);
    *length = u32(pe + entry + 4);
    *offset = res_offset + (data - res_rva);
    return *offset >= 0 && *offset + *length <= size;
}

/* Three times the resource: the rest is room for VerQueryValue's UTF-8 copies of the text values. */
int GetFileVersionInfoSize(const char *path, int *handle)
{
    long size, offset;
    unsigned length = 0;
    unsigned char *pe = read_file(path, &size);
    if (handle)
        *handle = 0;
    if (!pe)
        return 0;
    if (!find_version(pe, size, &offset, &length))
        length = 0;
    free(pe);
    return (int)length * 3;
}

int GetFileVersionInfo(const char *path, int handle, int size, unsigned char *block)
{
    long file_size, offset;
    unsigned length;
    int found;
    unsigned char *pe = read_file(path, &file_size);
    if (!pe)
        return 0;
    found = find_version(pe, file_size, &offset, &length);
    if (found)
        memcpy(block, pe + offset, length < (unsigned)size ? length : (unsigned)size);
    free(pe);
    return found;
}

/* Compares a UTF-16 key with an ASCII name, ignoring case; returns the bytes the key takes. */
static int key_matches(const unsigned char *key, const unsigned char *end, const char *name, size_t name_len, long *key_bytes)
{
    size_t i = 0;
    int same = 1;
    const unsigned char *p = key;
    for (; p + 1 < end && u16(p); p += 2, i++) {
        unsigned c = u16(p);
        if (i >= name_len || c > 127 || (c | 32) != ((unsigned char)name[i] | 32))
            same = 0;
    }
    *key_bytes = p + 2 - key;
    return same && i == name_len;
}

#define ALIGN4(x) (((x) + 3) & ~3L)

/*
 * Looks the path ("\StringFileInfo\040904b0\ProductVersion", "\VarFileInfo\Translation", "\") up
 * in a block from GetFileVersionInfo. A binary value is returned as a pointer into the block, a
 * text value as a UTF-8 copy in the room after the resource, at twice the value's own offset.
 */
int VerQueryValue(unsigned char *block, const char *sub_block, void **value, unsigned *len)
{
    long node = 0, end = u16(block), key_bytes, value_at, value_bytes, child;
    unsigned type;
    const char *name = sub_block;
    for (;;) {
        size_t name_len;
        type = u16(block + node + 4);
        key_matches(block + node + 6, block + end, "", 0, &key_bytes);
        value_at = ALIGN4(node + 6 + key_bytes);
        value_bytes = type == 1 ? 2L * u16(block + node + 2) : u16(block + node + 2);
        while (*name == '\\')
            name++;
        if (!*name)
            break;
        name_len = strcspn(name, "\\");
        /* Children follow the value; the first match by key is taken. */
        for (child = ALIGN4(value_at + value_bytes); child + 6 < node + u16(block + node); child = ALIGN4(child + u16(block + child))) {
            if (u16(block + child) == 0)
                return 0;
            if (key_matches(block + child + 6, block + end, name, name_len, &key_bytes))
                break;
        }
        if (child + 6 >= node + u16(block + node))
            return 0;
        node = child;
        name += name_len;
    }
    if (type == 1) {
        long chars = value_bytes / 2, i, out = 0;
        char *text = (char *)block + end + 2 * value_at;
        for (i = 0; i < chars && u16(block + value_at + 2 * i); i++) {
            unsigned c = u16(block + value_at + 2 * i);
            if (c < 0x80)
                text[out++] = (char)c;
            else if (c < 0x800) {
                text[out++] = (char)(0xc0 | c >> 6);
                text[out++] = (char)(0x80 | (c & 0x3f));
            } else {
                text[out++] = (char)(0xe0 | c >> 12);
                text[out++] = (char)(0x80 | (c >> 6 & 0x3f));
                text[out++] = (char)(0x80 | (c & 0x3f));
            }
        }
        text[out] = 0;
        *value = text;
        *len = (unsigned)i;
    } else {
        *value = (void *)(block + value_at);
        *len = (unsigned)value_bytes;
    }
    return 1;
}

int ReleaseCapture(void)
{
    return 0;
}

int SendMessage(void *window, int message, int wparam, int lparam)
{
    return 0;
}
