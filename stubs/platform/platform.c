/*
 * Stand-in for the host's native platform library (platform.dll), so that ValriRix.Registry can
 * name its registry keys, and MidaNia's CamConfig can read the product values and the registry
 * settings, outside the CAM host (Linux, Mono). The values come from the host-configuration file
 * that MIDANIA_CAM_CONFIG names (../edgecfg/hostconfig.h), where registry values are also written
 * back. Without a file, or a line for it, the company, the product and its major version are
 * those of the host's brand, and the other values are empty. Built by platform.targets into
 * libplatform.so (Mono's name for platform.dll).
 *
 * Each string comes back as a fresh malloc'd copy: CamConfig declares these calls to return
 * string, so the marshaller frees what it gets; the callers that take an IntPtr leave it.
 */
#include <stdint.h>
#include "../edgecfg/hostconfig.h"

char *GetCompanyName(void)
{
    return config_string("CompanyName", "Lantario Software");
}

char *GetProductName(void)
{
    return config_string("ProductName", "Obtavex");
}

char *GetMajorVersionString(void)
{
    return config_string("MajorVersionString", "2015");
}

char *GetProductLongName(void)
{
    return config_string("ProductLongName", "");
}

char *GetFullVersionString(void)
{
    return config_string("FullVersionString", "");
}

char *GetBuildStamp(void)
{
    return config_string("BuildStamp", "");
}

char *GetInterimVersionText(void)
{
    return config_string("InterimVersionText", "");
}

/* The folder of the interface language's files, ending in a separator. */
char *GetTranslatedLanguageDirectory(void)
{
    return config_string("TranslatedLanguageDirectory", "");
}

int IsFinalRelease(void)
{
    char *value = config_string("IsFinalRelease", "0");
    int finalRelease = atoi(value);
    free(value);
    return finalRelease;
}

/*
 * The registry value "<root>\<subKey>\<value>"; the result is a BOOL, the caller's entry buffer
 * holds 1024 characters. Exported under plain names: the host's C++ names
 * (?GetRegistryString@@YA_NPAUHKEY__@@PBD1PAD@Z, ?PutRegistryString@@YA_NPAUHKEY__@@PBD11@Z) are
 * mapped onto them by the dllmap in MidaNia.Data.dll.config.
 */
int GetRegistryString(uintptr_t rootKey, const char *subKey, const char *value, char *entry)
{
    char key[1200];
    config_registry_key(key, sizeof(key), (unsigned long)rootKey, subKey, value);
    return config_copy(config_value(key, 0), entry, 1024);
}

int PutRegistryString(uintptr_t rootKey, const char *subKey, const char *value, const char *entry)
{
    char key[1200];
    config_registry_key(key, sizeof(key), (unsigned long)rootKey, subKey, value);
    return config_write(key, entry);
}

/*
 * The product whose registry keys the configuration calls read; process-wide, as in the host.
 * Exported under plain names: the host's C++ names (?GetRegistryProduct@@YAPBDXZ,
 * ?SetRegistryProduct@@YAXPBD@Z) are mapped onto them by a dllmap in the tests' ValriRix.dll.config.
 */
static char registryProduct[260] = "Obtavex";

const char *GetRegistryProduct(void)
{
    return registryProduct;
}

void SetRegistryProduct(const char *product)
{
    int i = 0;
    for (; product != 0 && product[i] != 0 && i < (int)sizeof(registryProduct) - 1; i++)
        registryProduct[i] = product[i];
    registryProduct[i] = 0;
}
