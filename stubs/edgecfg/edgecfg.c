/*
 * Stand-in for the host's native configuration library (edgecfg.dll), so that ValriRix.Registry
 * and MidaNia's CamConfig can read the product's configuration records and registry settings
 * outside the CAM host (Linux, Mono). There is no host registry here: records and settings are
 * read from, and written back to, the host-configuration file that MIDANIA_CAM_CONFIG names
 * (hostconfig.h); with no file, or no line for it, a setting reads as not stored, which the
 * callers answer with their own defaults (for example an empty default unit). Built by
 * edgecfg.targets into libedgecfg.so (Mono's name for edgecfg.dll).
 */
#include <sys/stat.h>
#include "hostconfig.h"

static char *record_value(short record, int nth)
{
    char key[16];
    snprintf(key, sizeof(key), "%d", record);
    return config_value(key, nth);
}

/*
 * The record's value; "" when not stored. A fresh malloc'd copy each time: CamConfig declares it
 * to return string, so the marshaller frees it (ValriRix, taking an IntPtr, leaves it).
 */
char *get_cfg_rec(short record)
{
    char *value = record_value(record, 0);
    return value != NULL ? value : strdup("");
}

/* 1 when written, 0 when there is no file to write to. */
short put_cfg_rec(short record, const char *value)
{
    char key[16];
    snprintf(key, sizeof(key), "%d", record);
    return (short)config_write(key, value);
}

/* Every value of the record: an array of nRecs malloc'd strings, freed by release_cfg_recs_memory. */
char **get_cfg_recs(short record, int *nRecs)
{
    char **recs = malloc(sizeof(char *));
    char *value;
    *nRecs = 0;
    while ((value = record_value(record, *nRecs)) != NULL)
    {
        recs = realloc(recs, (*nRecs + 1) * sizeof(char *));
        recs[(*nRecs)++] = value;
    }
    return recs;
}

void release_cfg_recs_memory(char **recs, int nRecs)
{
    for (int i = 0; i < nRecs; i++)
        free(recs[i]);
    free(recs);
}

static int is_file(const char *path)
{
    struct stat info;
    return stat(path, &info) == 0 && S_ISREG(info.st_mode);
}

/*
 * The language's copy of the file: looked for in the translated language directory, then the
 * name itself. 0 when neither exists. The caller's buffer holds 1000 characters.
 */
short get_full_lang_name(const char *name, const char *mode, char *fullName)
{
    char *directory = config_string("TranslatedLanguageDirectory", "");
    size_t length = strlen(directory);
    char *languageFile = malloc(length + strlen(name) + 2);
    if (name[0] == '/' || length == 0)
        strcpy(languageFile, name);
    else
        sprintf(languageFile, "%s%s%s", directory, directory[length - 1] == '/' ? "" : "/", name);
    free(directory);
    if (is_file(languageFile))
        return (short)config_copy(languageFile, fullName, 1000);
    free(languageFile);
    return (short)(is_file(name) ? config_copy(strdup(name), fullName, 1000) : 0);
}

/* The record's folder joined to the name: a malloc'd "<folder>/<name>"; the folder is freed. */
static char *folder_file(char *folder, const char *name)
{
    char *path = malloc(strlen(folder) + strlen(name) + 2);
    sprintf(path, "%s/%s", folder, name);
    free(folder);
    return path;
}

/* The file (or folder) of that name in the folder the record names; "" when not stored. */
char *get_file_cfg_rec(short record, const char *name)
{
    char *folder = record_value(record, 0);
    return folder != NULL ? folder_file(folder, name) : strdup("");
}

/*
 * The full name of the file in the first of the record's folders that holds it, in the caller's
 * buffer of 4096 characters; the buffer is left when none does.
 */
void uac_get_full_cfg_name(const char *name, char *fullName, short record)
{
    char *folder, *path;
    for (int i = 0; (folder = record_value(record, i)) != NULL; i++)
    {
        path = folder_file(folder, name);
        if (is_file(path))
            return (void)config_copy(path, fullName, 4096);
        free(path);
    }
}

/* The key of "<root>\<subKey>\<section>\<value>" in the file. */
static void registry_key(char *key, size_t size, unsigned int rootKey, const char *subKey, const char *section, const char *value)
{
    char path[1024];
    snprintf(path, sizeof(path), "%s\\%s", subKey != NULL ? subKey : "", section != NULL ? section : "");
    config_registry_key(key, size, rootKey, path, value);
}

/*
 * The result is a BOOL, the entry buffer holds 4096 characters. An int is kept as the text the
 * caller gives, so the Int calls are the String calls; they call this library's own String calls
 * (edgecfg.targets links it -Bsymbolic), not platform.dll's of the same names.
 */
int GetRegistryString(unsigned int rootKey, const char *subKey, const char *section, const char *value, char *entry)
{
    char key[1200];
    registry_key(key, sizeof(key), rootKey, subKey, section, value);
    return config_copy(config_value(key, 0), entry, 4096);
}

int GetRegistryInt(unsigned int rootKey, const char *subKey, const char *section, const char *value, char *entry)
{
    return GetRegistryString(rootKey, subKey, section, value, entry);
}

int PutRegistryString(unsigned int rootKey, const char *subKey, const char *section, const char *value, const char *entry)
{
    char key[1200];
    registry_key(key, sizeof(key), rootKey, subKey, section, value);
    return config_write(key, entry);
}

int PutRegistryInt(unsigned int rootKey, const char *subKey, const char *section, const char *value, const char *entry)
{
    return PutRegistryString(rootKey, subKey, section, value, entry);
}
