/*
 * Holds constant text that starts with a comma and PublicKey= followed by hex digits, so it can be
 * appended directly after an assembly name to form a full assembly reference.
 */
using System.Diagnostics.CodeAnalysis;

namespace Nordeno.BuildProcessor.ClientTools
{
    /// <summary>
    /// These suppressions cover documentation spelling, file naming and array field rules that this
    /// hex text and class layout would otherwise trigger.
    /// </summary>
    [SuppressMessage("Microsoft.StyleCop.CSharp.MaintainabilityRules", "SA1650:ElementDocumentationMustBeSpelledCorrectly", Justification = "The values are deliberately stored as html publickeytoken")]
    [SuppressMessage("Microsoft.StyleCop.CSharp.MaintainabilityRules", "SA1649:ElementDocumentationFileMustMatchTypeName", Justification = "Generated partial class code")]
    [SuppressMessage("Microsoft.Usage", "CA2105:ArrayFieldsShouldNotBeReadOnly", Justification = "Deliberate collection of values")]
    internal static class PublicKey
    {
        /// <summary>
        /// The public key value for the assembly signedName.
        /// </summary>
        public const string Value = ", PublicKey=002400000480000094000000060200000024000052534131000400000100010003b5d2c4ec005b96bccf34a2bc73fa13aa290656d046fd868feec80ecaa08f354de2281ac6d5fbc7c45e0e901a2168a5bb9a315ca25935c04d9e882dabd9fd481971ce6409e911831d3b9a2cc94c1c9e1a38a14165a12113f5637e1fc7a2a0601637534167d2e3063dc1b723140bbd8c3db8cfd8b81e74d58e707550e60f66b6";
    }
}
