/*
 * Checks the page's tile behaviour against the stubs. xUnit builds the class anew for each test,
 * so each test gets a freshly started App. Helpers list tile headers in slot order and click the
 * page's only button. The tests cover the starting order, maximizing, arranging with and without a
 * maximized tile, and the script written for an unhandled error.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Controls;
using Telerik.Windows.Controls;
using TileViewMinimizedPosition;
using Xunit;

// Each test starts the application as the plug-in does and works the page through its XAML.
public class JobTests
{
    readonly App app = new App();
    readonly RadTileView view;

    public JobTests()
    {
        app.Start();
        view = (RadTileView)app.RootVisual.FindName("myTileView");
    }

    RadTileViewItem Tile(string header) => view.Items.Single(tile => tile.Header.Equals(header));

    string Slots() => string.Join(" ", view.Items.OrderBy(tile => tile.Position).Select(tile => tile.Header));

    void Arrange() => ((Grid)app.RootVisual.Content).Children.OfType<Button>().Single().PerformClick();

    [Fact]
    public void StartPutsTheTilesInTheirFirstSlots() => Assert.Equal("111 222 333 444", Slots());

    [Fact]
    public void MaximizePutsTheTileFirstAndRestoreMovesNothing()
    {
        Tile("333").TileState = TileViewItemState.Maximized;
        Assert.Equal("333 111 222 444", Slots());
        Tile("333").TileState = TileViewItemState.Restored;
        Assert.Equal("333 111 222 444", Slots());
    }

    [Fact]
    public void ArrangeRestoresTheOrderOnlyWhileATileIsMaximized()
    {
        // 444 starts in slot 3 and 111 holds slot 0. They trade, giving "444 222 333 111". The
        // arrange click then leaves this order as it is.
        Tile("444").Position = 0;
        Arrange();
        Assert.Equal("444 222 333 111", Slots());
        Tile("333").TileState = TileViewItemState.Maximized;
        Tile("444").Position = 0;
        Arrange();
        Assert.Equal("333 111 222 444", Slots());
    }

    [Fact]
    public void UnhandledErrorIsHandedToThePage()
    {
        var page = new StringWriter();
        // Eval writes to the console, so redirecting it captures the script. The expected text
        // turns double quotes into single quotes and \r\n into \n.
        Console.SetOut(page);
        Assert.True(app.ReportUnhandled(new Exception("Bad \"tile\"\r\nat 333")));
        Assert.Equal("throw new Error(\"Unhandled Error in Silverlight Application Bad 'tile'\\nat 333\");", page.ToString().Trim());
    }
}
