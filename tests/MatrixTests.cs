/*
 * Rotates and translates a point with Matrix.Trf, then takes off the translation t and applies
 * TranspTrf. It checks that the point comes back to three decimals, which is what the transpose of
 * a pure rotation should give.
 */
using Xunit;

public class MatrixTests
{
    [Fact]
    public void ARotationAndItsInverseGiveThePointBack()
    {
        Matrix m = new Matrix();
        m.Rot_ZY(0.7f, 1.9f);
        m.t = new Vect(10f, -4f, 3f);
        Vect p = new Vect(3f, -2f, 5f);

        Vect moved = m.Trf(p);
        // This guards against a trivial pass: the moved x must differ from the start at two
        // decimals.
        Assert.NotEqual(p.x, moved.x, 2);

        Vect back;
        m.TranspTrf(new Vect(moved.x - m.t.x, moved.y - m.t.y, moved.z - m.t.z), out back);
        Assert.Equal(p.x, back.x, 3);
        Assert.Equal(p.y, back.y, 3);
        Assert.Equal(p.z, back.z, 3);
    }
}
