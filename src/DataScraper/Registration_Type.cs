/*
 * Two enums, each holding one member.
 */
namespace DataScraper
{
    enum Registration_Type
    {
        Trial
    }

    enum EntryType
    {
        Old
    }
}
