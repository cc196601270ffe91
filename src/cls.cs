/// <summary>
/// Plain data holder: two x/y corner pairs, a width, a height and a draw mode, all set by its
/// constructor.
/// </summary>
public class cls
{
    public int x1, x2, y1, y2, w, h;
    public int drawMode;

    public cls(int vx1, int vy1, int vx2, int vy2, int vw, int vh,
        int vdrawMode)
    {
        x1 = vx1;
        y1 = vy1;
        x2 = vx2;
        y2 = vy2;
        w = vw;
        drawMode = vdrawMode;
        h = vh;
    }

}
