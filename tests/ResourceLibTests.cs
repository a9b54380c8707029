/*
 * Checks that known pictures resolve by name or property and that an unknown name gives null.
 */
using VALVINOR.ResourceLib;
using Xunit;

public class ResourceLibTests
{
    [Fact]
    public void NamedPictureIsFoundAndAnUnknownNameGivesNull()
    {
        Assert.NotNull(ClassImages.GetImagesByName("adjustVoice"));
        Assert.NotNull(ResourceImages.btnAsk);
        Assert.Null(ClassImages.GetImagesByName("noSuchPicture"));
    }
}
