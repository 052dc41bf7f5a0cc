/*
 * Defines enums whose members carry Description attributes with display text: concrete strength
 * classes, steel grades, language codes, country codes and a side choice. Concrete and Steel set
 * each value to the number in the member's name and are tagged with the
 * EnumBeschreibungTypKonverter type converter from Defaults. SprachCode, LandesCode and Seite take
 * implicit values from declaration order, so inserting or reordering members shifts the number of
 * every later member.
 */
using System.ComponentModel;
using Defaults;

namespace SLDLD_calculation
{
    #region Concrete
    /// <summary>
    /// Each value equals the first number of its strength class, for example C30/37 = 30, so
    /// numeric use of a member gives that number rather than its position in the list.
    /// </summary>
    [TypeConverter(typeof(EnumBeschreibungTypKonverter))]
    public enum Concrete
    {
        /// <summary>
        /// Values are sparse, from 20 to 50, so an integer such as 21 cast to Concrete gives a
        /// value that matches no member.
        /// </summary>
        [Description("C20/25")]
        C2025 = 20,
        [Description("C25/30")]
        C2530 = 25,
        [Description("C28/35")]
        C2835 = 28,
        [Description("C30/37")]
        C3037 = 30,
        [Description("C32/40")]
        C3240 = 32,
        [Description("C35/45")]
        C3545 = 35,
        /// <summary>
        /// C36/45 shares its second number, 45, with C35/45, so only the first number tells these
        /// two classes apart, as the values do.
        /// </summary>
        [Description("C36/45")]
        C3645 = 36,
        [Description("C40/50")]
        C4050 = 40,
        [Description("C45/55")]
        C4555 = 45,
        [Description("C50/60")]
        C5060 = 50
    }
    #endregion

    #region Steel
    /// <summary>
    /// Each value equals the grade number in its name, for example B500 = 500.
    /// </summary>
    [TypeConverter(typeof(EnumBeschreibungTypKonverter))]
    public enum Steel
    {
        /// <summary>
        /// Steel values step by 50, so numbers between the grades, such as 475, match no member.
        /// </summary>
        [Description("B450")]
        B450 = 450,

        [Description("B500")]
        B500 = 500,


        [Description("B550")]
        B550 = 550
    }
    #endregion

    #region SprachCode
    /// <summary>
    /// Aufzählung dder möglichen Sprachen.
    /// </summary>
    public enum SprachCode
    {
        /// <summary>
        /// Values run from de_AT = 0 to sr_RS = 29 in declaration order.
        /// </summary>
        [Description("Deutsch Österreich")]
        de_AT,
        [Description("Deutsch Belgien")]
        de_BE,
        [Description("Deutsch Schweiz")]
        de_CH,
        [Description("Deutsch Deutschland")]
        de_DE,
        [Description("Deutsch Liechtenstein")]
        de_LI,
        [Description("Deutsch Luxemburg")]
        de_LU,
        [Description("English USA")]
        en_US,
        [Description("English Kanada")]
        en_CA,
        [Description("Englisch Großbritanien")]
        en_UK,
        [Description("Frankreich Belgien")]
        fr_BE,
        [Description("Frankreich Kanada")]
        fr_CA,
        [Description("Französisch Frankreich")]
        fr_FR,
        [Description("Frankreich Luxemburg")]
        fr_LU,
        [Description("Frankreich")]
        fr_MC,
        [Description("Frankreich Schweiz")]
        fr_CH,
        [Description("Polnisch Polen")]
        pl_PL,
        [Description("Niederländisch Belgien")]
        nl_BE,
        [Description("Schwedisch Schweden")]
        sv_SE,
        [Description("Finnisch Finnland")]
        fi_FI,
        [Description("Dänisch Dänemark")]
        da_DK,
        [Description("Tschechisch Tschechien")]
        cs_CZ,
        [Description("Ungarisch Ungarn")]
        hu_HU,
        [Description("Niederländisch Niederlande")]
        nl_NL,
        [Description("Italienisch Schweiz")]
        it_CH,
        [Description("Italienisch Italien")]
        it_IT,
        [Description("Slowenisch Slowenien")]
        sl_SI,
        [Description("Kroatisch Kroatien")]
        hr_HR,
        [Description("Russisch Russland")]
        ru_RU,
        [Description("Türkisch Türkei")]
        tr_TR,
        [Description("Serbisch Serbien")]
        sr_RS
    }
    #endregion

    #region Landesauswahl
    /// <summary>
    /// Values follow declaration order from de = 0 onward, so the order must stay fixed wherever
    /// these numbers are stored or compared.
    /// </summary>
    public enum LandesCode
    {
        /// <summary>
        /// LandesCode numbers do not line up with SprachCode: de is 0 here, while de_DE is 3 there,
        /// so a value cannot be cast from one enum to the other.
        /// </summary>
        [Description("Deutschland")]
        de,
        [Description("USA")]
        us,
        [Description("Kanada")]
        ca,
        [Description("Großbritanien")]
        uk,
        [Description("Frankreich")]
        fr,
        [Description("Österreich")]
        at,
        [Description("Schweiz")]
        ch,
        [Description("Polen")]
        pl,
        [Description("Belgium")]
        be,
        [Description("Norwegen")]
        no,
        [Description("Schweden")]
        se,
        [Description("Finnland")]
        fi,
        [Description("Dänemark")]
        dk,
        [Description("Tschechien")]
        cz,
        [Description("Ungarn")]
        hu,
        [Description("Niederlande")]
        nl,
        [Description("Italien")]
        it,
        [Description("Slowenien")]
        si,
        [Description("Kroatien")]
        hr,
        [Description("Russland")]
        ru,
        [Description("Türkei")]
        tr,
        [Description("Serbien")]
        rs,
        /// <summary>
        /// As the last member, au has the value 22.
        /// </summary>
        [Description("Australien")]
        au
    }
    #endregion

    /// <summary>
    /// Links = 0, Rechts = 1, Keine = 2, by declaration order.
    /// </summary>
    public enum Seite
    {
        [Description("links")]
        Links,
        [Description("rechts")]
        Rechts,
        /// <summary>
        /// Because Links is 0, an unassigned Seite field defaults to Links, not Keine.
        /// </summary>
        [Description("keine")]
        Keine
    }
}
