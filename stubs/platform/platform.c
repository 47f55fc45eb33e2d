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
