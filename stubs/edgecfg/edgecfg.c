/*
 * Stand-in for the host's native configuration library (edgecfg.dll), so that ValriRix.Registry
 * can look up the product's registry settings outside the CAM host (Linux, Mono). There is no
 * host registry here: every setting reads as not stored, which the callers answer with their own
 * defaults (for example an empty default unit). Built by edgecfg.targets into libedgecfg.so
 * (Mono's name for edgecfg.dll).
 */

/* The 4096-character entry buffer is left as it is; the result is a BOOL. */
int GetRegistryInt(unsigned int rootKey, const char *subKey, const char *section, const char *value, char *entry)
{
    return 0;
}

int GetRegistryString(unsigned int rootKey, const char *subKey, const char *section, const char *value, char *entry)
{
    return 0;
}
