// Stand-in for the Volo.Abp framework.
namespace System;

public static class AbpStringExtensions
{
    public static bool IsNullOrWhiteSpace(this string str) => string.IsNullOrWhiteSpace(str);
}
