/*
 * The host configuration that the native stand-ins of edgecfg.dll and platform.dll (edgecfg.c,
 * platform.c) read outside the CAM host (Linux, Mono), in place of the host's configuration
 * records and registry. It is the file that the environment variable MIDANIA_CAM_CONFIG names:
 * UTF-8 text with one "key=value" per line (the value runs to the end of the line):
 *   284=Provider=SQLNCLI10;Server=myhost\ECSQLEXPRESS;Database=Tools;...   a configuration record
 *   226=/cam/MachDef1   226=/cam/MachDef2                                  a record given twice has two values
 *   HKCU\MidaNia\Default Machine=myhost                                    a registry value (HKCU, HKLM)
 *   ProductName=... FullVersionString=... BuildStamp=...                   platform.dll's product values
 *   InterimVersionText=... IsFinalRelease=1 TranslatedLanguageDirectory=... DisplayVersionString=...
 *   UserDocumentsFolder=/home/me/cam/                                      platform.dll's folders, ending in '/'
 *     (also UserApplicationSettingsFolder, AllUsersDocumentsFolder, ApplicationRootFolder)
 * A key that is not in the file, or no file, reads as not stored. A write replaces the first line
 * of the key, or adds one; a delete removes it. Included by both stand-ins, so each library holds
 * its own copy.
 */
#ifndef HOSTCONFIG_H
#define HOSTCONFIG_H

#include <ctype.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>

#define HOST_CONFIG_FILE_VARIABLE "MIDANIA_CAM_CONFIG"

/* The line's value when its key (the text before the first '=', trimmed) is the given key. */
static const char *config_line_value(const char *line, const char *key)
{
    const char *split = strchr(line, '=');
    if (split == NULL || split == line)
        return NULL;
    const char *start = line, *end = split;
    while (start < end && isspace((unsigned char)*start))
        start++;
    while (end > start && isspace((unsigned char)end[-1]))
        end--;
    size_t length = strlen(key);
    return (size_t)(end - start) == length && strncmp(start, key, length) == 0 ? split + 1 : NULL;
}

/* Reads one line without its line end, skipping a UTF-8 byte order mark on the first; NULL at the end. */
static char *config_read_line(FILE *file, char **line, size_t *size, int first)
{
    ssize_t length = getline(line, size, file);
    if (length < 0)
        return NULL;
    while (length > 0 && ((*line)[length - 1] == '\n' || (*line)[length - 1] == '\r'))
        (*line)[--length] = 0;
    return first && strncmp(*line, "\xEF\xBB\xBF", 3) == 0 ? *line + 3 : *line;
}

/* The nth value (from 0, in file order) of the key, as a malloc'd copy; NULL when not stored. */
static char *config_value(const char *key, int nth)
{
    const char *path = getenv(HOST_CONFIG_FILE_VARIABLE);
    FILE *file = path != NULL && *path != 0 ? fopen(path, "r") : NULL;
    if (file == NULL)
        return NULL;
    char *line = NULL, *text, *found = NULL;
    size_t size = 0;
    for (int first = 1; found == NULL && (text = config_read_line(file, &line, &size, first)) != NULL; first = 0)
    {
        const char *value = config_line_value(text, key);
        if (value != NULL && nth-- == 0)
            found = strdup(value);
    }
    free(line);
    fclose(file);
    return found;
}

/* A malloc'd copy of the key's first value, or of the default when it is not stored. */
static char *config_string(const char *key, const char *standard)
{
    char *value = config_value(key, 0);
    return value != NULL ? value : strdup(standard);
}

/* Replaces the first line of the key, or adds one; a NULL value removes it. 0 when there is no file to write to. */
static int config_write(const char *key, const char *value)
{
    const char *path = getenv(HOST_CONFIG_FILE_VARIABLE);
    if (path == NULL || *path == 0)
        return 0;
    char **lines = NULL, *line = NULL, *text;
    int count = 0, replaced = 0;
    size_t size = 0;
    FILE *file = fopen(path, "r");
    if (file != NULL)
    {
        for (int first = 1; (text = config_read_line(file, &line, &size, first)) != NULL; first = 0)
        {
            lines = realloc(lines, (count + 1) * sizeof(char *));
            lines[count++] = strdup(text);
        }
        fclose(file);
    }
    free(line);
    file = fopen(path, "w");
    for (int i = 0; i < count; i++)
    {
        if (file != NULL)
        {
            if (!replaced && config_line_value(lines[i], key) != NULL)
                replaced = value == NULL || fprintf(file, "%s=%s\n", key, value);
            else
                fprintf(file, "%s\n", lines[i]);
        }
        free(lines[i]);
    }
    free(lines);
    if (file == NULL)
        return 0;
    if (!replaced && value != NULL)
        fprintf(file, "%s=%s\n", key, value);
    return fclose(file) == 0;
}

/* The key of a registry value: "HKCU\<subKey>\<value>", or the root's handle in hex for other roots. */
static void config_registry_key(char *key, size_t size, unsigned long rootKey, const char *subKey, const char *value)
{
    char root[16];
    if (rootKey == 0x80000001UL)
        strcpy(root, "HKCU");
    else if (rootKey == 0x80000002UL)
        strcpy(root, "HKLM");
    else
        snprintf(root, sizeof(root), "%08lX", rootKey);
    snprintf(key, size, "%s\\%s\\%s", root, subKey != NULL ? subKey : "", value != NULL ? value : "");
}

/* Copies the value into the caller's buffer of the given size; 0 (and the buffer left) when not stored. */
static int config_copy(char *value, char *entry, size_t size)
{
    if (value == NULL)
        return 0;
    strncpy(entry, value, size - 1);
    entry[size - 1] = 0;
    free(value);
    return 1;
}

#endif
