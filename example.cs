/*
 * Starts App, then drives its root visual from standard input, one command per line: maximize,
 * restore or move a tile by its header, click the first button on the page's grid, or pass an
 * exception to the unhandled-error event. Unknown commands change nothing. After every line it
 * prints each tile as header:state, in slot order.
 */
#:project src
// The start: plays the Silverlight plug-in, with the page's input read from standard input.
using System.Windows;
using System.Windows.Controls;
using Telerik.Windows.Controls;
using TileViewMinimizedPosition;

var app = new App();
app.Start();
var page = app.RootVisual;
var view = (RadTileView)page.FindName("myTileView");
RadTileViewItem Tile(string header) => view.Items.First(tile => tile.Header.Equals(header));

while (Console.ReadLine() is { } line)
{
    var words = line.Split(' ');
    switch (words[0])
    {
        case "max": Tile(words[1]).TileState = TileViewItemState.Maximized; break;
        case "restore": Tile(words[1]).TileState = TileViewItemState.Restored; break;
        case "move": Tile(words[1]).Position = int.Parse(words[2]); break;
        case "arrange": ((Grid)page.Content).Children.OfType<Button>().First().PerformClick(); break;
        case "error":
            // Substring(6) drops the "error " prefix, so "error bad tile" throws an exception with
            // the message "bad tile".
            try { throw new Exception(line.Substring(6)); }
            catch (Exception e) { app.ReportUnhandled(e); }
            break;
    }
    Console.WriteLine(string.Join(" ", view.Items.OrderBy(tile => tile.Position).Select(tile => $"{tile.Header}:{tile.TileState}")));
}
app.Close();
