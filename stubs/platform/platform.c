/*
 * Stand-in for the host's native platform library (platform.dll), so that ValriRix.Registry can
 * name its registry keys outside the CAM host (Linux, Mono). It holds only the product strings
 * that the tested jobs read: the company, the product and its major version, as the host's brand
 * gives them. Built by platform.targets into libplatform.so (Mono's name for platform.dll).
 */

const char *GetCompanyName(void)
{
    return "Lantario Software";
}

const char *GetProductName(void)
{
    return "Obtavex";
}

const char *GetMajorVersionString(void)
{
    return "2015";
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
