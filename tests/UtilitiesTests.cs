using System;
using Selbera.Utilities;
using Xunit;

namespace Selbera.Tests
{
  public class UtilitiesTests
  {
    [Fact]
    public void BaseConvertGivesHexadecimalAndZooDecimal()
    {
      BaseConvert service = new BaseConvert();
      Assert.Equal("FF", service.ToHex("255"));
      Assert.Equal("-FF", service.ToHex("-255"));
      Assert.Equal("0", service.ToHex("0"));
      Assert.Equal("Z", service.ToZoo("35"));
      Assert.Equal("10", service.ToZoo("36"));
      Assert.Equal("ZZ", service.ToZoo("1295"));
      Assert.Equal("-8000000000000000", service.ToHex(long.MinValue.ToString()));
    }

    [Fact]
    public void BaseConvertThrowsOnTextThatIsNoWholeNumber()
    {
      BaseConvert service = new BaseConvert();
      Assert.Throws<FormatException>(() => service.ToHex("12.5"));
      Assert.Throws<FormatException>(() => service.ToZoo("ten"));
    }
  }
}
