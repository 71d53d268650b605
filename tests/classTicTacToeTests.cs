using System;
using System.Diagnostics;
using System.Drawing;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using NUnit.Framework;
using enuSquareStates = TicTacToe_2._0.formTicTacToe_2_0.enuSquareStates;
using enuBoard_State = TicTacToe_2._0.formTicTacToe_2_0.enuBoard_State;

namespace TicTacToe_2._0
{
    /// <summary>
    /// Drives the form as Program.Main runs it: menus by PerformClick, the board through picMain's
    /// mouse events, the timers by pumping the message loop. Needs a display with a window manager.
    /// </summary>
    [TestFixture]
    public class classTicTacToeTests
    {
        const BindingFlags bndPrivate = BindingFlags.NonPublic | BindingFlags.Instance;
        formTicTacToe_2_0 fMain;
        PictureBox picMain;

        [SetUp]
        public void showForm()
        {
            fMain = new formTicTacToe_2_0();
            picMain = (PictureBox)typeof(formTicTacToe_2_0).GetField("picMain", bndPrivate).GetValue(fMain);
            bool bolActivated = false;
            fMain.Activated += (sender, e) => bolActivated = true;
            fMain.Show();
            fMain.Activate();
            Assert.IsTrue(waitFor(() => bolActivated), "the form was never activated");
        }

        [TearDown]
        public void closeForm()
        {
            foreach (FieldInfo fld in typeof(formTicTacToe_2_0).GetFields(bndPrivate))
                if (fld.FieldType == typeof(System.Windows.Forms.Timer))
                    ((System.Windows.Forms.Timer)fld.GetValue(fMain)).Enabled = false;
            fMain.Dispose();
        }

        bool waitFor(Func<bool> fnDone, int intMilliseconds = 5000)
        {
            Stopwatch swWait = Stopwatch.StartNew();
            while (!fnDone() && swWait.ElapsedMilliseconds < intMilliseconds)
            {
                Application.DoEvents();
                Thread.Sleep(10);
            }
            return fnDone();
        }

        void clickMenu(string strName)
        {
            mnu(strName).PerformClick();
        }

        ToolStripMenuItem mnu(string strName, ToolStripItemCollection mnuItems = null)
        {
            foreach (ToolStripMenuItem mnuItem in mnuItems ?? fMain.MainMenuStrip.Items)
            {
                ToolStripMenuItem mnuFound = mnuItem.Name == strName ? mnuItem : mnu(strName, mnuItem.DropDownItems);
                if (mnuFound != null) return mnuFound;
            }
            return null;
        }

        enuSquareStates[,] board()
        {
            object cGame = typeof(formTicTacToe_2_0).GetField("cCurrentGame", bndPrivate).GetValue(fMain);
            return ((classGameState)cGame).board;
        }

        int countMarks(enuSquareStates eMark)
        {
            int intCount = 0;
            foreach (enuSquareStates eSquare in board())
                if (eSquare == eMark) intCount++;
            return intCount;
        }

        int intSquare { get { return Math.Min(picMain.Width, picMain.Height) / 3; } }

        void clickAt(int intX, int intY)
        {
            MethodInfo miMove = typeof(Control).GetMethod("OnMouseMove", bndPrivate);
            MethodInfo miClick = typeof(Control).GetMethod("OnMouseClick", bndPrivate);
            miMove.Invoke(picMain, new object[] { new MouseEventArgs(MouseButtons.None, 0, intX, intY, 0) });
            miClick.Invoke(picMain, new object[] { new MouseEventArgs(MouseButtons.Left, 1, intX, intY, 0) });
        }

        /// <summary>
        /// Clicks the centre of each square in turn; x is the column, y the row.
        /// </summary>
        void clickSquares(params int[] intXY)
        {
            for (int i = 0; i < intXY.Length; i += 2)
                clickAt(intXY[i] * intSquare + intSquare / 2, intXY[i + 1] * intSquare + intSquare / 2);
        }

        Color squareColour(int intX, int intY)
        {
            return ((Bitmap)picMain.Image).GetPixel(intX * intSquare + intSquare / 2, intY * intSquare + intSquare / 2);
        }

        int countPixels(Func<Color, bool> fnMatch)
        {
            Bitmap bmpShown = (Bitmap)picMain.Image;
            int intCount = 0;
            for (int y = 0; y < bmpShown.Height; y++)
                for (int x = 0; x < bmpShown.Width; x++)
                    if (fnMatch(bmpShown.GetPixel(x, y))) intCount++;
            return intCount;
        }

        bool isRed(Color clr) { return clr.R > 200 && clr.G < 60 && clr.B < 60; }
        bool isBlack(Color clr) { return clr.R < 60 && clr.G < 60 && clr.B < 60; }

        [Test]
        public void newGameDrawsBlankBoardThenComputerPlaysEx()
        {
            clickMenu("mnuGame_New");
            Assert.AreEqual(9, countMarks(enuSquareStates.blank));
            Color clrBlank = squareColour(0, 0);
            for (int y = 0; y < 3; y++)
                for (int x = 0; x < 3; x++)
                    Assert.AreEqual(clrBlank, squareColour(x, y));

            Assert.IsTrue(waitFor(() => countMarks(enuSquareStates.Ex) == 1));
            Assert.AreEqual(0, countMarks(enuSquareStates.Oh));
            for (int y = 0; y < 3; y++)
                for (int x = 0; x < 3; x++)
                    Assert.AreEqual(board()[x, y] == enuSquareStates.Ex, squareColour(x, y) != clrBlank);
        }

        [Test]
        public void exitClosesTheWindow()
        {
            clickMenu("mnuGame_Exit");
            Assert.IsTrue(fMain.IsDisposed);
        }

        [Test]
        public void humanThenComputerMakesComputerPlayEx()
        {
            clickMenu("mnuPlayers_Ex_Human");
            clickMenu("mnuPlayers_Ex_Computer");
            Assert.IsTrue(mnu("mnuPlayers_Ex_Computer").Checked);
            Assert.IsFalse(mnu("mnuPlayers_Ex_Human").Checked);

            clickMenu("mnuGame_New");
            Assert.IsTrue(waitFor(() => countMarks(enuSquareStates.Ex) == 1));
        }

    }
}
