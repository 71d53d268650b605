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

        [Test]
        public void computerCompletesItsLineOrBlocksTheOther()
        {
            clickMenu("mnuPlayers_Ex_Human");
            clickMenu("mnuPlayers_Oh_Human");
            clickMenu("mnuGame_New");
            // Ex holds two of the top row, Oh two of the middle row; Ex, to move, completes its own.
            clickSquares(0, 0, 0, 1, 1, 0);
            clickMenu("mnuPlayers_Ex_Computer");
            clickSquares(1, 1);
            Assert.IsTrue(waitFor(() => board()[2, 0] == enuSquareStates.Ex));

            // The game is won; Ex goes back to a human before the next one starts by itself.
            clickMenu("mnuPlayers_Ex_Human");
            Assert.IsTrue(waitFor(() => countMarks(enuSquareStates.blank) == 9));
            // Ex threatens the top row and Oh, with no line of its own to make, blocks it.
            clickSquares(0, 0, 1, 1);
            clickMenu("mnuPlayers_Oh_Computer");
            clickSquares(1, 0);
            Assert.IsTrue(waitFor(() => countMarks(enuSquareStates.Oh) == 2));
            Assert.AreEqual(enuSquareStates.Oh, board()[2, 0]);
        }

        [Test]
        public void humanClickMarksEmptySquareOnly()
        {
            clickMenu("mnuPlayers_Ex_Human");
            clickMenu("mnuGame_New");
            clickAt(picMain.Width - 2, intSquare / 2);
            Assert.AreEqual(9, countMarks(enuSquareStates.blank));

            clickSquares(1, 1);
            Assert.AreEqual(enuSquareStates.Ex, board()[1, 1]);
            Assert.AreEqual(8, countMarks(enuSquareStates.blank));
            Assert.IsTrue(waitFor(() => countMarks(enuSquareStates.Oh) == 1));

            // Ex, to move again, clicks the square that Oh took.
            enuSquareStates[,] eBefore = (enuSquareStates[,])board().Clone();
            for (int i = 0; i < 9; i++)
                if (eBefore[i % 3, i / 3] == enuSquareStates.Oh) clickSquares(i % 3, i / 3);
            Assert.AreEqual(eBefore, board());

            // Ex moves, and a new game starts before Oh's answer: no move lands on the new board.
            for (int i = 0; countMarks(enuSquareStates.Ex) < 2; i++) clickSquares(i % 3, i / 3);
            clickMenu("mnuGame_New");
            Assert.IsFalse(waitFor(() => countMarks(enuSquareStates.blank) < 9, 1500));
        }

        [Test]
        public void finishedGameShowsMessageThenStartsAgain()
        {
            clickMenu("mnuPlayers_Ex_Human");
            clickMenu("mnuPlayers_Oh_Human");
            clickMenu("mnuGame_New");
            // Ex makes the top row: "Ex Wins!" is drawn in red.
            clickSquares(0, 0, 0, 1, 1, 0, 1, 1);
            Assert.AreEqual(0, countPixels(isRed));
            clickSquares(2, 0);
            Assert.Greater(countPixels(isRed), 0);
            Assert.IsTrue(waitFor(() => countMarks(enuSquareStates.blank) == 9));
            Assert.AreEqual(0, countPixels(isRed));

            // The board fills with no line: "Draw..." is drawn in black.
            clickSquares(0, 0, 1, 0, 2, 0, 1, 1, 0, 1, 2, 1, 1, 2, 0, 2);
            Assert.AreEqual(0, countPixels(isBlack));
            clickSquares(2, 2);
            Assert.Greater(countPixels(isBlack), 0);
            Assert.IsTrue(waitFor(() => countMarks(enuSquareStates.blank) == 9));
            Assert.AreEqual(0, countPixels(isBlack));

            // The text is fitted to the board, so a box wider than tall shows what a square one
            // of the same height shows; the second game is started from the menu over the end screen.
            int[] intRed = new int[2];
            for (int i = 0; i < 2; i++)
            {
                fMain.ClientSize = new Size(200 + 400 * i, 200 + fMain.MainMenuStrip.Height);
                Assert.IsTrue(waitFor(() => picMain.Width == 200 + 400 * i && picMain.Height == 200));
                clickMenu("mnuGame_New");
                clickSquares(0, 0, 0, 1, 1, 0, 1, 1, 2, 0);
                intRed[i] = countPixels(isRed);
            }
            Assert.AreEqual(intRed[0], intRed[1]);
            // That new game is not cleared by the restart that the end screen had pending.
            clickMenu("mnuGame_New");
            clickSquares(2, 2);
            Assert.IsFalse(waitFor(() => board()[2, 2] == enuSquareStates.blank, 1500));
        }

        [Test]
        public void getStateJudgesFromThePlayerPassed()
        {
            classGameState cGame = new classGameState();
            Assert.AreEqual(enuBoard_State.not_Finished, cGame.getState(enuSquareStates.Ex));

            // Ex Oh Ex / Ex Oh Oh / Oh Ex Ex, row by row: full, with no line.
            enuSquareStates[] eRows = { enuSquareStates.Ex, enuSquareStates.Oh, enuSquareStates.Ex,
                                        enuSquareStates.Ex, enuSquareStates.Oh, enuSquareStates.Oh,
                                        enuSquareStates.Oh, enuSquareStates.Ex, enuSquareStates.Ex };
            for (int i = 0; i < 9; i++)
                cGame.board[i % 3, i / 3] = eRows[i];
            Assert.AreEqual(enuBoard_State.Draw, cGame.getState(enuSquareStates.Ex));
            Assert.AreEqual(enuBoard_State.Draw, cGame.getState(enuSquareStates.Oh));

            cGame.board[1, 0] = enuSquareStates.Ex;
            Assert.AreEqual(enuBoard_State.Win, cGame.getState(enuSquareStates.Ex));
            Assert.AreEqual(enuBoard_State.Lose, cGame.getState(enuSquareStates.Oh));
        }
    }
}
