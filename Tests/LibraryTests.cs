/*
 * Tests the string encryption round trip and the enum description extension.
 */
using ALVIMEX.Framework.Extensions;
using ALVIMEX.Framework.Helpers;
using System;
using System.ComponentModel;
using Xunit;

public class LibraryTests
{
    [Flags]
    private enum CustomerKind
    {
        [Description("Privatkunde")] Person = 1,
        Company = 2
    }

    [Fact]
    public void EncryptedTextIsUpperCaseHexAndDecryptsBack()
    {
        var encrypted = CryptographyManager.EncryptString("Kennwort: äöü 123");

        // Ciphertext is upper-case hex in whole 64-character blocks, each 32 bytes.
        Assert.Matches("^([0-9A-F]{64})+$", encrypted);
        Assert.Equal("Kennwort: äöü 123", CryptographyManager.DecryptString(encrypted));
        // Text that is not hex comes back unchanged instead of throwing.
        Assert.Equal("kein Hex", CryptographyManager.DecryptString("kein Hex"));
    }

    [Fact]
    public void GetDescriptionReadsTheDescriptionElseToString()
    {
        Assert.Equal("Privatkunde", CustomerKind.Person.GetDescription());
        Assert.Equal("Company", CustomerKind.Company.GetDescription());
        // A combined flags value falls back to ToString, even though one of its flags has a
        // description.
        Assert.Equal("Person, Company", (CustomerKind.Person | CustomerKind.Company).GetDescription());
    }
}
