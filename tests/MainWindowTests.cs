using System.IO;
using System.Windows.Forms;
using NUnit.Framework;

public class MainWindowTests : UiTest
{
    [Test]
    public void StartListsTheMachinesOfTheSettingsFile()
    {
        Start(Settings("", "name=Lathe", "name=Mill"));

        Assert.AreEqual(2, AppConfig.server.Count);
        Assert.AreEqual("Lathe", AppConfig.server[0].wb());
        Assert.AreEqual("Mill", AppConfig.server[1].wb());
        Assert.AreSame(Field(main, "picScroll"), AppConfig.server[1].Parent);
        Assert.AreEqual(80, AppConfig.server[1].Top);
    }
}
