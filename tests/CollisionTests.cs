/*
 * Tests MExclGroup hit tests on a knife built from BladePoints' seven t0 polygons. The first test
 * checks whether points fall inside the knife when it is placed plain, mirrored or turned half a
 * circle. The second checks that a finger moving across the metal reports a cut, while one moving
 * across the handle is only pushed aside.
 */
using UnityEngine;
using Xunit;

// The blade/finger collision rules: a knife's polygons (BladePoints t0) placed on the board.
public class CollisionTests
{
    /// <summary>
    /// The same knife is built each time from the polygons added with width 267 and the given
    /// mirroring, so tests differ only in position, turn and flip.
    /// </summary>
    static MExclGroup Knife(bool aFlip, VectF aPos, float aRot)
    {
        MExclGroup g = new MExclGroup();
        foreach (int[] p in new[] { BladePoints.t0p0, BladePoints.t0p1, BladePoints.t0p2, BladePoints.t0p3,
                                    BladePoints.t0p4, BladePoints.t0p5, BladePoints.t0p6 })
            g.add(p.Length / 2, p, aFlip, 267);
        g.setPivot(new VectF(0, 0), true);
        g.setPos(aPos, aRot);
        g.setPos(aPos, aRot);
        return g;
    }

    static bool Cross(MExclGroup g, VectF aFrom, VectF aTo, out ExcludeResult aResult)
    {
        Finger f = new Finger();
        f.set(aTo, aFrom, 15f);
        aResult = new ExcludeResult();
        return g.exclude(f, aResult);
    }

    [Fact]
    public void PointInsideOutsideFlippedAndRotated()
    {
        MExclGroup plain = Knife(false, new VectF(0, 0), 0);
        Assert.True(plain.isIn(new VectF(100, 500)));
        Assert.False(plain.isIn(new VectF(400, 500)));

        MExclGroup flipped = Knife(true, new VectF(0, 0), 0);
        // With width 267, flipping mirrors x to 267 − x, so the plain knife's answer at x 230 must
        // reappear in the flipped one at x 37.
        Assert.True(flipped.isIn(new VectF(267 - 230, 380)) != plain.isIn(new VectF(267 - 230, 380)));
        Assert.Equal(plain.isIn(new VectF(230, 380)), flipped.isIn(new VectF(267 - 230, 380)));

        MExclGroup turned = Knife(false, new VectF(1000, 1000), Mathf.PI);
        Assert.True(turned.isIn(new VectF(900, 500)));
        Assert.False(turned.isIn(new VectF(1100, 1500)));
    }

    [Fact]
    public void FingerCrossingTheMetalIsCutTheHandleOnlyStops()
    {
        MExclGroup g = Knife(false, new VectF(0, 0), 0);
        ExcludeResult r;

        Assert.True(Cross(g, new VectF(400, 500), new VectF(150, 500), out r));
        Assert.True(r.mIsCutter);
        Assert.True(r.mNormalF.mX > 0.9f);

        // At y 1200 the finger meets the handle: it is stopped without a cut, and its new centre
        // is pushed back past x 250.
        Assert.True(Cross(g, new VectF(400, 1200), new VectF(150, 1200), out r));
        Assert.False(r.mIsCutter);
        Assert.True(r.mNewCenterF.mX > 250);

        // The finger's path ends at x 350, so it never reaches the shape and exclude reports no
        // contact.
        Assert.False(Cross(g, new VectF(400, 500), new VectF(350, 500), out r));
    }
}
