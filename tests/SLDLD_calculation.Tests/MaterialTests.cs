/*
 * Checks the concrete and steel material classes against values worked out by hand in the
 * comments, using the digit count of each Assert.Equal as the tolerance. It also checks the enum
 * converter that turns members into display text.
 */
using System;
using System.ComponentModel;
using SLDLD_calculation;
using Xunit;

namespace SLDLD_calculation.Tests
{
  public class MaterialTests
  {
    [Fact]
    public void Beton_FromClass_StrengthsFollowFck()
    {
      // C3037 must yield fck 30, and every expected value below follows from that, for example fcm
      // = 30 + 8 = 38.
      var b = new Beton(Concrete.C3037);
      // fck 30, fcm 38, fctm = 0.3*30^(2/3) = 2.8965, fctd = 1.0*0.7*2.8965/1.5 = 1.3517, Ecm = 22000*3.8^0.3 = 32837
      Assert.Equal(30, b.CharacteristicStrength);
      Assert.Equal(38, b.MeanCompressiveStrength);
      Assert.Equal(2.8965, b.MeanTensileStrength, 4);
      Assert.Equal(1.3517, b.DesignTensileStrength, 4);
      // Precision 0 rounds both values to whole numbers before comparing them, so the check only
      // holds to within about 0.5.
      Assert.Equal(32837, b.ElasticModulus, 0);
      // Fbd = 2.25*1*1*1.3517 = 3.0413
      Assert.Equal(3.0413, new Stahlbeton(b, new Betonstahl(Steel.B500)).Fbd, 4);
    }

    [Fact]
    public void Beton_Copy_KeepsDesignTensileStrength()
    {
      // fctd = 1.0*0.7*2.8965/1.5 = 1.3517 as for the original
      Assert.Equal(1.3517, new Beton(new Beton(Concrete.C3037)).DesignTensileStrength, 4);
    }

    [Fact]
    public void Beton_AboveC50_LogFormulaForFctm()
    {
      // fck 60: fctm = 2.12*ln(1 + 68/10) = 2.12*2.0541 = 4.3547
      Assert.Equal(4.3547, new Beton((Concrete)60).MeanTensileStrength, 4);
    }

    [Fact]
    public void Beton_BelowC20_Throws()
    {
      // ThrowsAny passes for any exception type, derived ones included, so the test does not fix
      // which exception a class below C20 raises.
      Assert.ThrowsAny<Exception>(() => new Beton((Concrete)16));
    }

    [Fact]
    public void Betonstahl_FromClass_FykIsGrade()
    {
      Assert.Equal(500, new Betonstahl(Steel.B500).Fyk);
    }

    [Fact]
    public void EnumConverter_DescriptionNameOrEmpty()
    {
      // the enum's own TypeConverter attribute gives the description
      Assert.Equal("C30/37", TypeDescriptor.GetConverter(typeof(Concrete)).ConvertToString(Concrete.C3037));
      // no DescriptionAttribute: the member name
      Assert.Equal("Platte", new EnumBeschreibungTypKonverter(typeof(Bauteile)).ConvertToString(Bauteile.Platte));
      // no such member: empty
      Assert.Equal("", new EnumBeschreibungTypKonverter(typeof(Concrete)).ConvertToString((Concrete)99));
    }
  }
}
