/*
 * Stand-in for the host's native platform library (platform.dll), so that ValriRix.Registry can
 * name its registry keys, ValriRix.Configurations its folders, and MidaNia's CamConfig can read
 * the product values and the registry settings, outside the CAM host (Linux, Mono). The values
 * come from the host-configuration file that MIDANIA_CAM_CONFIG names (../edgecfg/hostconfig.h),
 * where registry values are also written back. Without a file, or a line for it, the company, the
 * product and its major version are those of the host's brand, the folders are not given, and the
 * other values are empty. Built by platform.targets into libplatform.so and libPlatform.so
 * (Mono's names for platform.dll and Platform.dll).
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

char *GetDisplayVersionString(void)
{
    return config_string("DisplayVersionString", "");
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

/*
 * The host's folders, each ending in a separator; NULL when the file gives none, which the
 * callers (ValriRix, taking an IntPtr) read as no folder.
 */
char *GetUserApplicationSettingsFolder(void)
{
    return config_value("UserApplicationSettingsFolder", 0);
}

char *GetUserDocumentsFolder(void)
{
    return config_value("UserDocumentsFolder", 0);
}

char *GetAllUsersDocumentsFolder(void)
{
    return config_value("AllUsersDocumentsFolder", 0);
}

char *GetApplicationRootFolder(void)
{
    return config_value("ApplicationRootFolder", 0);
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
 * mapped onto them by the dllmap in MidaNia.Data.dll.config, and ValriRix's
 * ?DeleteRegistryString@@YA_NPAUHKEY__@@PBD1@Z (its root key an HKey, 32 bits) by the tests'
 * ValriRix.dll.config.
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

int DeleteRegistryString(unsigned int rootKey, const char *subKey, const char *value)
{
    char key[1200];
    config_registry_key(key, sizeof(key), rootKey, subKey, value);
    return config_write(key, NULL);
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
