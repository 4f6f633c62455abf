/*
 * Builds a RouteManager rule table by hand and sends events through processEvent to check how rows
 * route them to registered objects. A StageCounter or StageTimer sits between the rows, and
 * Receiver objects record what reaches them. Base.cleanup runs first in each test so objects from
 * an earlier test cannot receive events.
 */
using System.Collections.Generic;
using Xunit;

// Events routed through RouteManager as a level's rows route them.
[Collection("Game")]
public class RouteTests
{
    /// <summary>
    /// Receiver keeps every event it is sent, in order, so the asserts can count them and read
    /// their event codes.
    /// </summary>
    class Receiver : Base
    {
        public readonly List<ControlData> mGot = new List<ControlData>();
        public Receiver(ushort aId) : base(aId, ExecuteLayer.Layer0, RenderLayer.Layer0) { }
        public override void receiveEvent(ControlData aData) { mGot.Add(aData); }
    }

    static void Send(ushort aId, ControlEvent aEvent, float aValue)
    {
        // This wraps the event in ControlData with the given id and value and hands it to the
        // shared RouteManager.mRouteManager.
        RouteManager.mRouteManager.processEvent(new ControlData { mId = aId, mEvent = (ushort)aEvent, mValue = aValue });
    }

    [Fact]
    public void CounterChangeReachesOnlyTheRowsOfItsNewValue()
    {
        Base.cleanup();
        // Each of the three rows is six ints: source id, event, value, then target id, event,
        // value. START from 11 increases counter 20, and each CHANGEDTO row matches one new value.
        new RouteManager().loadRuleTableL(3, new int[] {
            20, (int)ControlEvent.CHANGEDTO, 1, 106, (int)ControlEvent.RESET, 0,
            20, (int)ControlEvent.CHANGEDTO, 2, 107, (int)ControlEvent.RESET, 0,
            11, (int)ControlEvent.START, 0, 20, (int)ControlEvent.INCREASE, 0,
        });
        new StageCounter(20, ExecuteLayer.Layer0, RenderLayer.Layer0);
        var first = new Receiver(106);
        var second = new Receiver(107);

        // The first START raises the counter from 0 to 1, which reaches only 106.
        Send(11, ControlEvent.START, 0);
        Assert.Single(first.mGot);
        Assert.Empty(second.mGot);

        // The second START raises it to 2, which reaches only 107, and 106 still holds its one
        // event.
        Send(11, ControlEvent.START, 0);
        Assert.Single(first.mGot);
        Assert.Single(second.mGot);
        Assert.Equal((ushort)ControlEvent.RESET, second.mGot[0].mEvent);
    }

    [Fact]
    public void TimerSetByARowFiresItsTriggerRowWhenItRunsOut()
    {
        Base.cleanup();
        // STAGEINIT sets timer 30 to 1. When the timer runs out it sends TRIGGER, and that row
        // sends GOEND to 101.
        new RouteManager().loadRuleTableL(2, new int[] {
            1, (int)ControlEvent.STAGEINIT, 0, 30, (int)ControlEvent.SET, 1,
            30, (int)ControlEvent.TRIGGER, 0, 101, (int)ControlEvent.GOEND, 0,
        });
        var timer = new StageTimer(30, ExecuteLayer.Layer0, RenderLayer.Layer0);
        var blade = new Receiver(101);

        Send(1, ControlEvent.STAGEINIT, 0);
        // Twenty-nine execute calls do not end the timer, and two more fire it once. Set to 1, the
        // timer runs out after 30 or 31 calls.
        for (int i = 0; i < 29; i++) timer.execute();
        Assert.Empty(blade.mGot);
        for (int i = 0; i < 2; i++) timer.execute();
        Assert.Single(blade.mGot);
        Assert.Equal((ushort)ControlEvent.GOEND, blade.mGot[0].mEvent);
    }
}
