using System.Reflection;
using System.Runtime.InteropServices;
using CyviRel.Common.Definitions;

[assembly: Guid(ComGuids.UUID_STRING_MFManagedReport_TypeLib)]
[assembly: AssemblyVersion(VersionInfo.M_VERSION_STRING)]
[assembly: AssemblyFileVersion(VersionInfo.M_VERSION_STRING)]
[assembly: AssemblyCompany(VersionInfo.M_VERSION_INFO_COMPANY_NAME)]
[assembly: AssemblyProduct(VersionInfo.M_VERSION_INFO_PRODUCT_NAME)]
[assembly: AssemblyCopyright(VersionInfo.M_VERSION_INFO_LEGAL_COPYRIGHT)]
[assembly: AssemblyTrademark(VersionInfo.M_VERSION_INFO_LEGAL_TRADEMARKS)]
