/* Stand-in for the Windows process API that ProcessChecking calls through P/Invoke:
 * OpenProcess and CloseHandle of Kernel32.dll, EnumProcessModulesEx and GetModuleFileNameEx of
 * psapi.dll. Linux has neither library; here a process handle holds a pid, the modules of a
 * process are the files mapped in /proc/<pid>/maps, and a module handle is the address where
 * that file's first mapping starts, as an HMODULE is its module's base address.
 * Built by Win32ProcessNative.csproj with gcc; mapped to the DLL names by dllmap entries in the
 * exe's config file. */
#include <errno.h>
#include <stdint.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>

typedef struct { unsigned int pid; } process_handle;

static FILE *open_maps(unsigned int pid)
{
    char path[64];
    snprintf(path, sizeof path, "/proc/%u/maps", pid);
    return fopen(path, "r");
}

/* Reads one line of maps: start address and pathname (empty when the mapping has no file). */
static int read_mapping(FILE *maps, uintptr_t *start, char *file, size_t size)
{
    char line[4352];
    if (!fgets(line, sizeof line, maps)) return 0;
    line[strcspn(line, "\n")] = '\0';
    unsigned long long from;
    int pathpos = 0;
    sscanf(line, "%llx-%*x %*s %*s %*s %*s %n", &from, &pathpos);
    *start = (uintptr_t)from;
    file[0] = '\0';
    if (pathpos > 0 && line[pathpos] == '/')
        snprintf(file, size, "%s", line + pathpos);
    return 1;
}

void *OpenProcess(uint32_t desiredAccess, int inheritHandle, uint32_t processId)
{
    (void)desiredAccess; (void)inheritHandle;
    FILE *maps = open_maps(processId);
    if (!maps) return NULL;
    fclose(maps);
    process_handle *handle = malloc(sizeof *handle);
    if (!handle) return NULL;
    handle->pid = processId;
    return handle;
}

int CloseHandle(void *object)
{
    if (!object) { errno = EBADF; return 0; }
    free(object);
    return 1;
}

/* Each mapped file counts once, at its first mapping; lpcbNeeded is the size all of them need. */
int EnumProcessModulesEx(void *process, void **modules, int cb, int *needed, uint32_t filterFlag)
{
    (void)filterFlag;
    if (!process) { errno = EBADF; return 0; }
    FILE *maps = open_maps(((process_handle *)process)->pid);
    if (!maps) return 0;
    int capacity = cb / (int)sizeof(void *), count = 0, seen_size = 0;
    char **seen = NULL;
    uintptr_t start;
    char file[4096];
    while (read_mapping(maps, &start, file, sizeof file)) {
        if (!file[0]) continue;
        int known = 0;
        for (int i = 0; i < seen_size && !known; i++) known = strcmp(seen[i], file) == 0;
        if (known) continue;
        char **grown = realloc(seen, (seen_size + 1) * sizeof *seen);
        if (!grown) break;
        seen = grown;
        seen[seen_size++] = strdup(file);
        if (count < capacity) modules[count] = (void *)start;
        count++;
    }
    fclose(maps);
    for (int i = 0; i < seen_size; i++) free(seen[i]);
    free(seen);
    *needed = count * (int)sizeof(void *);
    return 1;
}

/* Copies the module's path, cut to fit nSize with its terminating NUL; returns the characters copied.
 * Mono marshals the CharSet.Auto char[] buffer as one byte a character on Linux. */
int GetModuleFileNameEx(void *process, void *module, char *filename, int size)
{
    if (!process || size <= 0) return 0;
    FILE *maps = open_maps(((process_handle *)process)->pid);
    if (!maps) return 0;
    uintptr_t start;
    char file[4096];
    int copied = 0;
    while (read_mapping(maps, &start, file, sizeof file)) {
        if (start != (uintptr_t)module || !file[0]) continue;
        for (; file[copied] && copied < size - 1; copied++) filename[copied] = file[copied];
        filename[copied] = 0;
        break;
    }
    fclose(maps);
    return copied;
}
