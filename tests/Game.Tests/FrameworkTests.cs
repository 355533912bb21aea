/*
 * Checks the framework behaviour the game code relies on: MVCCharge making models and views once
 * per type or name, model data binding, clicks routed to the owning window, the dynamic list's
 * layout and selection, the EnterFrame queue, WTimer, queued MsgBox dialogs and WJson decoding.
 * The nested types are small models, a window and a list item built for these checks. The
 * constructor calls MVCCharge.reset so no test sees models or views left by another, and frames
 * are advanced by hand with EngineLoop.runFrame, so anything that waits for a frame is checked at
 * a known point.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using teltabex.assistant.manager;
using teltabex.assistants.manager;
using teltabex.assistants.ui;
using teltabex.assistants.ui.comps;
using teltabex.common.models;
using teltabex.components;
using teltabex.display;
using teltabex.mvc;
using UnityEngine;
using Xunit;

namespace Game.Tests
{
    /// <summary>
    /// The rules of the framework teltabex.* that the game's jobs rest on.
    /// </summary>
    [Collection("Engine")]
    public class FrameworkTests
    {
        /// <summary>
        /// Fetches PartnerModel during its own init, and PartnerModel fetches CountedModel back;
        /// the test shows that inner fetch gets the same instance and doesn't run init a second
        /// time.
        /// </summary>
        public class CountedModel : WModel
        {
            /// <summary>
            /// Static, so the test sets it to 0 before counting.
            /// </summary>
            public static int inits;
            public PartnerModel partner;

            protected override void _initModel()
            {
                inits++;
                partner = mvcCharge.fetchModel<PartnerModel>();
            }
        }

        public class PartnerModel : WModel
        {
            public CountedModel back;

            protected override void _initModel()
            {
                back = mvcCharge.fetchModel<CountedModel>();
            }
        }

        /// <summary>
        /// title is computed from level, and binding to it works the same as binding to the field.
        /// </summary>
        public class BoundModel : WModel
        {
            public int level;

            public string title
            {
                get { return "lv" + level; }
            }
        }

        public class TestWindow : WWindow
        {
            public WButton bnOK;
            public WDynamicList list;
            public List<string> clicks = new List<string>();

            public override void onTargetClick(DisplayObject objTarget)
            {
                base.onTargetClick(objTarget);
                clicks.Add(objTarget.name);
            }
        }

        public class TestItem : WListItem
        {
            /// <summary>
            /// Records y at draw time, to show the list places an item before it draws it.
            /// </summary>
            public float yWhenDrawn;

            protected override void _updateUI(object objParam)
            {
                base._updateUI(objParam);
                yWhenDrawn = y;
                // Drawing "b" marks its own item selected, which the list must then report as its
                // selection.
                if ((string)objParam == "b")
                {
                    selected = true;
                }
            }
        }

        public FrameworkTests()
        {
            MVCCharge.reset();
        }

        [Fact]
        public void ModelIsMadeAndInitialisedOnceUntilDisposed()
        {
            CountedModel.inits = 0;
            MVCCharge charge = MVCCharge.Instance;
            CountedModel model = charge.fetchModel<CountedModel>();
            // Fetching the same type again returns the same instance, and after dispose a fetch
            // makes and initialises a new one, taking inits to 2.
            Assert.Same(model, charge.fetchModel<CountedModel>());
            Assert.Same(model, model.partner.back);
            Assert.Equal(1, CountedModel.inits);
            model.dispose();
            Assert.False(charge.hasModel<CountedModel>());
            Assert.NotSame(model, charge.fetchModel<CountedModel>());
            Assert.Equal(2, CountedModel.inits);
        }

        [Fact]
        public void BindingHandsTheMembersCurrentValue()
        {
            BoundModel model = MVCCharge.Instance.fetchModel<BoundModel>();
            List<object> got = new List<object>();
            Action<object> onLevel = v => got.Add(v);
            model.addDataBinding(onLevel, "level");
            model.addDataBinding(v => got.Add(v), "title");
            // Adding a binding calls nothing: got stays empty until updateBinding.
            Assert.Empty(got);
            model.level = 7;
            model.updateBinding("level");
            model.updateBinding("title");
            model.removeDataBinding(onLevel, "level");
            model.updateBinding("level");
            // Each update hands the member's current value, 7 and the computed "lv7"; the update
            // after removing onLevel adds nothing.
            Assert.Equal(new object[] { 7, "lv7" }, got.ToArray());
        }

        [Fact]
        public void ViewIsFetchedByItsRegisteredName()
        {
            MVCCharge charge = MVCCharge.Instance;
            charge.registerView("TestUI", typeof(TestWindow));
            // An unregistered name gives null, and a registered view isn't held until it is first
            // fetched.
            Assert.Null(charge.fetchView("OtherUI"));
            Assert.False(charge.hasView("TestUI"));
            TestWindow view = (TestWindow)charge.fetchView("TestUI");
            Assert.Equal("TestUI", view.name);
            Assert.Same(view, charge.fetchView("TestUI"));
            Assert.False(view.isShow);
            view.show(5);
            Assert.True(view.isShow);
            // The view's name is its registered name, and the argument to show comes back as
            // dataFromShow.
            Assert.Equal(5, view.dataFromShow);
            view.dispose();
            // Dispose drops the view, so the next fetch builds a new one.
            Assert.False(charge.hasView("TestUI"));
            Assert.NotSame(view, charge.fetchView("TestUI"));
        }

        [Fact]
        public void ClickReachesTheOwnerAndTheCloseButtonHides()
        {
            MVCCharge.Instance.registerView("TestUI", typeof(TestWindow));
            MVCCharge.Instance.registerListItem("TestUI/list", typeof(TestItem));
            TestWindow view = (TestWindow)MVCCharge.Instance.fetchView("TestUI");
            view.show();
            view.bnOK.SendMessage("OnClick");
            view.list.setDataSource(new[] { "a" });
            view.list.items[0].SendMessage("OnClick");
            // The button's click reaches onTargetClick with its name, while the list item's click
            // only selects it and doesn't reach the window.
            Assert.Equal(new[] { "bnOK" }, view.clicks.ToArray());
            Assert.Equal(0, view.list.selectedIndex);
            GameObject close = view.getChildObjectByName("bnCloseWindow");
            // Adding a WButton to bnCloseWindow is enough for its click to hide the window.
            close.AddComponent<WButton>();
            close.SendMessage("OnClick");
            Assert.False(view.isShow);
        }

        [Fact]
        public void ListPlacesItemsBeforeDrawingAndFollowsTheirSelection()
        {
            MVCCharge.Instance.registerView("TestUI", typeof(TestWindow));
            MVCCharge.Instance.registerListItem("TestUI/list", typeof(TestItem));
            TestWindow view = (TestWindow)MVCCharge.Instance.fetchView("TestUI");
            view.show();
            List<WListItem> selected = new List<WListItem>();
            view.list.addItemSelectedListener(selected.Add);
            view.list.setArrangeMethod(-80, true);
            view.list.setDataSource(new ArrayList { "a", "b", "c" });
            Assert.Equal(3, view.list.numItems);
            // Nothing is drawn until frames run, so the selection is still -1 and "b" hasn't
            // marked itself yet.
            Assert.Equal(-1, view.list.selectedIndex);
            EngineLoop.runFrame();
            EngineLoop.runFrame();
            // With the -80 passed to setArrangeMethod, item 2 already sits at 2 * -80 = -160 when
            // drawn.
            Assert.Equal(-160f, ((TestItem)view.list.items[2]).yWhenDrawn);
            Assert.Equal(1, view.list.selectedIndex);
            Assert.Equal("b", view.list.selection.data);
            // The listener gets the item itself, and the selection's data is the source entry.
            Assert.Same(view.list.items[1], selected[0]);
            WListItem third = view.list.items[2];
            view.list.setDataSource(new[] { "x", "y" });
            Assert.Equal(-1, view.list.selectedIndex);
            Assert.Equal(2, view.list.numItems);
            // A new source clears the selection and destroys the surplus third item; Unity's
            // overloaded == reports the destroyed object as null, which Assert.Null would not.
            Assert.True(third == null);
        }

        [Fact]
        public void EnterFrameRemovalDuringAFrameTakesEffectAtOnce()
        {
            List<string> calls = new List<string>();
            EnterFrame.CallBackDelegate second = p => calls.Add("second " + p);
            EnterFrame.CallBackDelegate late = p => calls.Add("late");
            // During frame 1 this callback removes second before its turn, so second never runs;
            // late, added mid-frame, first runs in frame 2, after first.
            EnterFrame.Instance.add(p =>
            {
                calls.Add("first " + p);
                EnterFrame.Instance.remove(second);
                EnterFrame.Instance.add(late);
            }, 1);
            EnterFrame.Instance.add(second, 2);
            EngineLoop.runFrame();
            Assert.Equal(new[] { "first 1" }, calls.ToArray());
            EngineLoop.runFrame();
            Assert.Equal(new[] { "first 1", "first 1", "late" }, calls.ToArray());
        }

        [Fact]
        public void TimerEndsAfterItsTicksAndResetStartsAgain()
        {
            int ticks = 0, ends = 0;
            WTimerCallBack callBack = new WTimerCallBack();
            callBack.onRunning = p => ticks++;
            callBack.onEnd = p => ends++;
            // With 3 as its second argument the timer ticks 3 times and ends once; nothing counts
            // before start, and 5 frames still give only 3 ticks.
            WTimer timer = new WTimer(0, 3, false, callBack);
            EngineLoop.runFrame();
            Assert.Equal(0, ticks);
            timer.start();
            for (int i = 0; i < 5; i++)
            {
                EngineLoop.runFrame();
            }
            Assert.Equal(3, ticks);
            Assert.Equal(1, ends);
            Assert.False(timer.running);
            // The first reset restarts the count and the second, 2 frames later, restarts it
            // again; its run of 3 gives 3 + 2 + 3 = 8 ticks, and only 2 ends, so a run cut short
            // by reset doesn't end.
            timer.reset();
            EngineLoop.runFrame();
            EngineLoop.runFrame();
            timer.reset();
            for (int i = 0; i < 5; i++)
            {
                EngineLoop.runFrame();
            }
            Assert.Equal(8, ticks);
            Assert.Equal(2, ends);
        }

        [Fact]
        public void DialogsWaitTheirTurnAndCallBackWithTheButton()
        {
            List<string> answers = new List<string>();
            // The alert shows at once and the ask waits behind it; after the first click the same
            // MsgBoxUI name holds the second dialog, and each callback gets a button number and
            // its param, "4 p1" then "2 p2".
            MsgBoxUI first = MsgBox.alert("text 1", "title", (b, p) => answers.Add(b + " " + p), string.Empty, "p1");
            MsgBox.ask("text 2", "title", (b, p) => answers.Add(b + " " + p), string.Empty, "p2");
            Assert.Same(first, MVCCharge.Instance.fetchView("MsgBoxUI"));
            first.bnOK.SendMessage("OnClick");
            MsgBoxUI second = (MsgBoxUI)MVCCharge.Instance.fetchView("MsgBoxUI");
            Assert.Equal("text 2", second.txtMsg.text);
            second.bnOK.SendMessage("OnClick");
            Assert.Equal(new[] { "4 p1", "2 p2" }, answers.ToArray());
            // Once the queue is empty the view is gone.
            Assert.False(MVCCharge.Instance.hasView("MsgBoxUI"));
        }

        [Fact]
        public void JsonDecodesToTablesListsAndPlainNumbers()
        {
            Hashtable table = (Hashtable)WJson.jsonDecode("{\"1\": {\"id\": 12, \"rate\": 2.5, \"name\": \"a\\u0041\"}, \"list\": [true, null, 12345678901]}");
            Hashtable row = (Hashtable)table["1"];
            Assert.Equal("12", row["id"].ToString());
            Assert.Equal(2.5, row["rate"]);
            Assert.Equal("aA", row["name"]);
            Assert.Equal(new object[] { true, null, 12345678901L }, ((ArrayList)table["list"]).ToArray());
        }
    }
}
