using BrateVo.DotRike;
using Xunit;

namespace BrateVo.DotRike.Tests
{
    public class FamilyTests
    {
        [Fact]
        public void NewBuildsTheKindAskedForAndFallsBackForAnUnknownTag()
        {
            Assert.Equal(DocumentItemType.Header, DocumentItem.New(DocumentItemType.Header).Discriminator);
            Assert.Equal(ChargeShopProductType.HeadgearPack, ChargeShopProduct.New(ChargeShopProductType.HeadgearPack).Discriminator);
            Assert.IsType<DocumentItemText>(DocumentItem.New((DocumentItemType)99));
            Assert.IsType<ChargeShopProductCharacter>(ChargeShopProduct.New((ChargeShopProductType)99));
        }
    }
}
