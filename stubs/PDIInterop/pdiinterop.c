/*
 * Stand-in for the host's native PDI library (PDIInterop.dll) and the plug-in shared-memory
 * calls of EdgeKrnl.dll, so that plug-ins can run outside the CAM host (Linux, Mono). It holds
 * only what the tested plug-in jobs call: the session's PCI variables and PAMS commands with
 * their modifier values. Executing a command only prints
 * "PDI stand-in: execute <category> <verb> <noun>" on standard output. No part is open, so
 * part information is not given. It also stands in for the view calls of Edgeintf.dll, which only
 * print what the host would do, and for EdgeGen.dll's error report, which prints the message.
 * Built by PDIInterop.targets into libPDIInterop.so, libEdgeKrnl.so, libEdgekrnl.so,
 * libEdgeintf.so and libEdgeGen.so (Mono's names for PDIInterop.dll, EdgeKrnl.dll, Edgekrnl.dll,
 * Edgeintf.dll and EdgeGen.dll).
 */
#include <stdbool.h>
#include <stdio.h>
#include <string.h>
#include <strings.h>

#define MAX_VARIABLES 256
#define MAX_COMMANDS 64
#define MAX_MODIFIERS 64
#define END_CODE_DONE -3

/* The layout of PDINet.param_var. */
typedef struct
{
    char name[30];
    char str[1025];
    double dval[3];
    short nth;
    short which;
    unsigned short saveToPpf;
} param_var;

typedef struct
{
    short id;
    char value[1025];
} modifier;

typedef struct
{
    short category, verb, noun;
    int modifierCount;
    modifier modifiers[MAX_MODIFIERS];
} command;

static param_var variables[MAX_VARIABLES];
static int variableCount;
static command commands[MAX_COMMANDS];
static int commandCount;

/* Plug-in registration and shared memory: one host session serves every plug-in here. */
short pdi_InitPluginSharedMemory(const char *pluginName) { return 1; }
void SelectPluginSharedMemory(const char *name) { }
void RemoveCurrentPluginSharedMemory(void) { }
void pdi_SelectSharedMemory(const char *name) { }
void pdi_valid_plugin(const char *pluginName) { }
void pdi_end(int endCode) { }

static param_var *find_variable(const char *name)
{
    for (int i = 0; i < variableCount; i++)
        if (strcasecmp(variables[i].name, name) == 0)
            return &variables[i];
    return NULL;
}

bool pdi_read_pci_variable(param_var *variable)
{
    param_var *stored = find_variable(variable->name);
    if (stored == NULL)
    {
        variable->str[0] = 0;
        return false;
    }
    strcpy(variable->str, stored->str);
    return true;
}

bool pdi_write_pci_variable(param_var *variable)
{
    param_var *stored = find_variable(variable->name);
    if (stored == NULL)
    {
        if (variableCount == MAX_VARIABLES)
            return false;
        stored = &variables[variableCount++];
    }
    *stored = *variable;
    return true;
}

bool pdi_delete_pci_variable(const char *name)
{
    param_var *stored = find_variable(name);
    if (stored == NULL)
        return false;
    *stored = variables[--variableCount];
    return true;
}

static command *find_command(int handle)
{
    return handle > 0 && handle <= commandCount ? &commands[handle - 1] : NULL;
}

/* Returns the command's handle, 0 when no more commands fit. */
int pdi_init_pams_command_sw(short category, short verb, short noun)
{
    if (commandCount == MAX_COMMANDS)
        return 0;
    command *cmd = &commands[commandCount++];
    cmd->category = category;
    cmd->verb = verb;
    cmd->noun = noun;
    cmd->modifierCount = 0;
    return commandCount;
}

void pdi_clear_pams_mods(int handle)
{
    command *cmd = find_command(handle);
    if (cmd != NULL)
        cmd->modifierCount = 0;
}

static modifier *find_modifier(command *cmd, short id)
{
    for (int i = 0; i < cmd->modifierCount; i++)
        if (cmd->modifiers[i].id == id)
            return &cmd->modifiers[i];
    return NULL;
}

void pdi_set_mod_def_value(int handle, short id, const char *value, int forceIt)
{
    command *cmd = find_command(handle);
    if (cmd == NULL)
        return;
    modifier *mod = find_modifier(cmd, id);
    if (mod == NULL)
    {
        if (cmd->modifierCount == MAX_MODIFIERS)
            return;
        mod = &cmd->modifiers[cmd->modifierCount++];
        mod->id = id;
    }
    strncpy(mod->value, value, sizeof(mod->value) - 1);
}

bool pdi_get_mod_value(int handle, short id, const char **reply)
{
    command *cmd = find_command(handle);
    modifier *mod = cmd == NULL ? NULL : find_modifier(cmd, id);
    if (mod == NULL)
        return false;
    *reply = mod->value;
    return true;
}

short pdi_execute_pams_command(int handle)
{
    command *cmd = find_command(handle);
    if (cmd == NULL)
        return -1;
    printf("PDI stand-in: execute %d %d %d\n", cmd->category, cmd->verb, cmd->noun);
    fflush(stdout);
    return END_CODE_DONE;
}

void pdi_end_pams_command(short result) { }

/* No part is open in the stand-in, so no part information is given. */
bool pdi_get_part_info(int type, void *value)
{
    printf("PDI stand-in: no part is open, part information %d not given\n", type);
    fflush(stdout);
    return false;
}

/* Edgeintf.dll's view calls: there is no view here, so each prints what the host would do. */
void ChangeView(unsigned int view)
{
    printf("PDI stand-in: change view %u\n", view);
    fflush(stdout);
}

void ZoomExtents(void)
{
    printf("PDI stand-in: zoom extents\n");
    fflush(stdout);
}

void View3DCommonCommand(unsigned int viewCommand)
{
    printf("PDI stand-in: 3D view command %u\n", viewCommand);
    fflush(stdout);
}

/* EdgeGen.dll's error report: the message and its type, and the host goes on. */
void error(const char *message, short type)
{
    printf("PDI stand-in: error %d: %s\n", type, message);
    fflush(stdout);
}
