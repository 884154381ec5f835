// Stand-in for the PolygonImage UI component (a uGUI extension that draws a filled polygon chart):
// it holds no drawing; the scripts only keep a reference to it.
using UnityEngine.UI;

public class PolygonImage : Image
{
}
