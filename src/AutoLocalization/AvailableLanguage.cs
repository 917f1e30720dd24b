/*
 * Lists the selectable languages; English = 1, so no member has the value 0.
 */
namespace AutoLocalization
{
    public enum AvailableLanguage
    {
        English = 1 ,
        Japanese ,
        ChineseSimplified ,
        ChineseTraditional ,
        Korean ,
        Spanish ,
        German ,
        French ,
        Russian ,
        Italian ,
        Portuguese
    }
}
