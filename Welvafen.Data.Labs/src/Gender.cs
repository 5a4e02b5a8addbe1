/*
 * Lists gender values, with Unknown as zero and the declared default.
 */
using System.ComponentModel;

namespace Welvafen.Data.Labs
{
    [DefaultValue(Gender.Unknown)]
    public enum Gender
    {
        Unknown = 0,
        Male = 1,
        Female = 2
    }
}
