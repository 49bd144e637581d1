/*
 * Import source kind, in which Csv is 0 and Account is 1.
 */
namespace Editor.Domain.Common.Import;

public enum EImportType
{
    Csv,
    Account
}
