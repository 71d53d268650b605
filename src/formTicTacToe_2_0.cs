/*
 * Runs the game window: it draws the board into picMain, takes human clicks and plays computer
 * turns by a full game-tree search. NewGame resets the board and calls PlayTurn. PlayTurn checks
 * the board from the side of the player about to move, then ends the game, starts tmrAi for a
 * computer player, or sets bolHumanPlayerTurn to wait for a click. Each accepted click or AI move
 * places a mark, redraws, flips ePlayerTurn with nextPlayer and calls PlayTurn again, so play
 * loops until a result is painted and tmrNewGame restarts. sizeBoard keeps szBoard and szSquare in
 * step with picMain, and both drawing and click mapping read them.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace TicTacToe_2._0
{
    public partial class formTicTacToe_2_0 : Form
    {
        /// <summary>
        /// The blank value is zero, so a new board array starts empty.
        /// </summary>
        public enum enuSquareStates { blank, Ex, Oh };
        /// <summary>
        /// Results as seen by the player passed to getState: Lose means the other mark holds a
        /// line.
        /// </summary>
        public enum enuBoard_State { not_Finished, Win, Lose, Draw };

        /// <summary>
        /// Starts false, so clicks are ignored until PlayTurn hands a turn to a human; this also
        /// keeps clicks away from cCurrentGame while it is still null.
        /// </summary>
        bool bolHumanPlayerTurn = false;
        /// <summary>
        /// Side of the square board in pixels, set by sizeBoard from the smaller side of picMain.
        /// </summary>
        Size szBoard = new Size();
        /// <summary>
        /// One third of szBoard, rounded down by integer division.
        /// </summary>
        Size szSquare = new Size();
        Point ptZero = new Point(0, 0);
        /// <summary>
        /// Both timers act once per start, because their Tick handlers disable them before doing
        /// anything else.
        /// </summary>
        Timer tmrAi = new Timer();
        Timer tmrNewGame = new Timer();
        Point ptHumanSquare = new Point();
        /// <summary>
        /// Last pointer position over picMain, written by picMain_MouseMove and read by the click
        /// handler.
        /// </summary>
        Point ptMouse = new Point();
        /// <summary>
        /// The mark about to move; nextPlayer flips it after every placed mark.
        /// </summary>
        enuSquareStates ePlayerTurn = enuSquareStates.Ex;
        classMath3.classRandom cRnd = new classMath3.classRandom();
        classGameState cCurrentGame = null;

        /// <summary>
        /// Counts evaluateMove calls during one AI move; PlayAI resets it to 1.
        /// </summary>
        int intRecursionCounter = 0;

        public formTicTacToe_2_0()
        {
            InitializeComponent();
            this.SizeChanged += new System.EventHandler(formTicTacToe_2_0_SizeChanged);
            this.Activated += new System.EventHandler(formTicTacToe_2_0_Activated);
            this.picMain.MouseMove += new System.Windows.Forms.MouseEventHandler(this.picMain_MouseMove);
            this.picMain.MouseClick += new System.Windows.Forms.MouseEventHandler(this.picMain_MouseClick);

            // A one-second pause before a computer move and before an automatic restart keeps the
            // latest board on screen for a moment.
            tmrAi.Interval = 1000;
            tmrAi.Tick += TmrAi_Tick;
            tmrNewGame.Interval = 1000;
            tmrNewGame.Tick += TmrNewGame_Tick;

        }

        private void TmrNewGame_Tick(object sender, EventArgs e)
        {
            tmrNewGame.Enabled = false;
            NewGame();
        }

        private void TmrAi_Tick(object sender, EventArgs e)
        {
            // Disabled first so the timer fires once per turn; PlayTurn enables it again for the
            // next computer move.
            tmrAi.Enabled = false;
            PlayAI();
        }

        private void formTicTacToe_2_0_Activated(object sender, EventArgs e)
        {
            sizeBoard();
        }

        private void picMain_MouseClick(object sender, MouseEventArgs e)
        {
            if (bolHumanPlayerTurn)
            {
                // Integer division gives the square; a 450-pixel board gives 150-pixel squares, and
                // x = 320 maps to column 2.
                ptHumanSquare.X = ptMouse.X / szSquare.Width;
                ptHumanSquare.Y = ptMouse.Y / szSquare.Height;
                // The board is square but picMain fills the form, so a click to the right of or
                // below the board gives an index of 3 or more; with 142-pixel squares, x = 700
                // gives column 4 and the click is ignored.
                if (ptHumanSquare.X >= 0 && ptHumanSquare.X < 3
                    && ptHumanSquare.Y >= 0 && ptHumanSquare.Y < 3)
                {
                    // A click on an occupied square is ignored and the human keeps the turn.
                    if (cCurrentGame.board[ptHumanSquare.X, ptHumanSquare.Y]
                        == enuSquareStates.blank)
                    {
                        cCurrentGame.board[ptHumanSquare.X, ptHumanSquare.Y]
                            = ePlayerTurn;
                        // Cleared before PlayTurn, so no further click is accepted unless PlayTurn
                        // hands the next turn to a human again.
                        bolHumanPlayerTurn = false;
                        drawGame();
                        nextPlayer();
                        PlayTurn();
                    }
                }

            }
        }

        private void PlayTurn()
        {
            // ePlayerTurn has already been switched to the side about to move, so Lose here means
            // the mark just placed completed a line.
            enuBoard_State eCurrentPlayerState = cCurrentGame.getState(ePlayerTurn);

            // When the game is over, the result is painted over the board and tmrNewGame starts a
            // new game one second later.
            if (eCurrentPlayerState == enuBoard_State.not_Finished)
            {
                switch (ePlayerTurn)
                {
                    case enuSquareStates.Ex:
                        // The Computer check is read at every turn, so changing players through
                        // the menu takes effect on the next move.
                        if (mnuPlayers_Ex_Computer.Checked) tmrAi.Enabled = true;
                        else bolHumanPlayerTurn = true;
                        break;
                    case enuSquareStates.Oh:
                        if (mnuPlayers_Oh_Computer.Checked) tmrAi.Enabled = true;
                        else bolHumanPlayerTurn = true;
                        break;
                    default:
                        MessageBox.Show("Error: player not identified");
                        break;
                }
            }
            else
            { drawEndGame(eCurrentPlayerState); tmrNewGame.Enabled = true; }
        }

        /// <summary>
        /// Tries every blank square for the side to move, scores each with evaluateMove, and plays
        /// one of the highest-scoring squares at random. Scores are 10, 0 or -10 from the mover's
        /// side. Example: if three squares score 10 and the rest score 0 or -10, one of those three
        /// is chosen. PlayTurn calls here only while the game is not finished, so at least one
        /// blank square exists.
        /// </summary>
        private void PlayAI()
        {
            List<classPointListElement> lstMoveList = new List<classPointListElement>();
            intRecursionCounter = 1;
            int[,] intMoveValues = new int[3, 3];
            for (int y = 0; y < 3; y++)
            {
                for (int x = 0; x < 3; x++)
                {
                    if (cCurrentGame.board[x, y] == enuSquareStates.blank)
                    {
                        Point pt = new Point(x, y);
                        classGameState cPredictedGameState = new classGameState(cCurrentGame.board, pt, ePlayerTurn);
                        intMoveValues[x, y]
                            = evaluateMove(cPredictedGameState, ePlayerTurn);
                        lstMoveList.Add(new classPointListElement(new Point(x, y), intMoveValues[x, y]));
                    }
                }
            }

            // Sorting in descending order puts every best-scored move at the front, so the while
            // loop below collects the tied group by stopping at the first lower score.
            var lstMovesOrdered_Desc = from pointListElement in lstMoveList
                                       orderby pointListElement.value descending
                                       select pointListElement;
            lstMoveList = lstMovesOrdered_Desc.ToList<classPointListElement>();
            classPointListElement cBestPosition = null;
            // With a single move there is no tie to break.
            if (lstMoveList.Count > 1)
            {

                var intBestValue = lstMoveList[0].value;
                List<classPointListElement> lstMoveListWithBestValue
                    = new List<classPointListElement>();
                int x = 0;
                while (x < lstMoveList.Count
                    && lstMoveList[x].value == intBestValue)
                {
                    lstMoveListWithBestValue.Add(lstMoveList[x]);
                    x++;
                }

                // Bounds 0 and the tie count minus 1 are passed to cRnd to choose among the tied
                // moves.
                int intBestChoiceIndex = cRnd.getInt(0, lstMoveListWithBestValue.Count - 1);
                cBestPosition = lstMoveListWithBestValue[intBestChoiceIndex];
            }
            else cBestPosition = lstMoveList[0];

            cCurrentGame.board[cBestPosition.pt.X, cBestPosition.pt.Y] = ePlayerTurn;
            drawGame();
            nextPlayer();
            PlayTurn();
        }

        /// <summary>
        /// Minimax: returns the score of cGameState, whose last mark was made by eStatePlayer,
        /// always judged from ePlayerTurn's side. A finished board scores 10, 0 or -10, whatever
        /// its depth. Otherwise the other mark is tried on every blank square and the reply scores
        /// are combined. When the AI's opponent is the one replying, the lowest score is taken;
        /// when the AI replies, the highest is taken.
        /// </summary>
        private int evaluateMove(classGameState cGameState, enuSquareStates eStatePlayer)
        {
            intRecursionCounter++;
            var firstEval = cGameState.getState(ePlayerTurn);

            enuSquareStates eStateOpponent = getOpponent(eStatePlayer);

            switch (firstEval)
            {
                case enuBoard_State.Draw: return 0;
                case enuBoard_State.Lose: return -10;
                case enuBoard_State.Win: return 10;
            }

            int[,] intMoveValues = new int[3, 3];
            List<classPointListElement> lstMoveList = new List<classPointListElement>(); 
            for (int y = 0; y < 3; y++)
            {
                for (int x = 0; x < 3; x++)
                {
                    if (cGameState.board[x, y] == enuSquareStates.blank)
                    {
                        Point pt = new Point(x, y);
                        classGameState cPredictedGameState = new classGameState(cGameState.board, pt, eStateOpponent);
                        intMoveValues[x, y] = evaluateMove(cPredictedGameState, eStateOpponent);
                        classPointListElement cMove = new classPointListElement(pt, intMoveValues[x, y]);
                        lstMoveList.Add(cMove);
                    }
                }
            }
            IEnumerable<classPointListElement> lstListOrdered;
            // Ascending order puts the minimum first and descending the maximum, so element 0 is
            // the chosen score.
            if (ePlayerTurn == eStatePlayer)
                lstListOrdered = from pointListElement in lstMoveList
                                 orderby pointListElement.value ascending
                                 select pointListElement;
            else lstListOrdered = from pointListElement in lstMoveList
                                  orderby pointListElement.value descending
                                  select pointListElement;
            lstMoveList = lstListOrdered.ToList<classPointListElement>();
            // The not_Finished check above guarantees at least one blank square, so the list is
            // never empty here.
            return lstMoveList[0].value;
        }

        private void nextPlayer()
        {
            ePlayerTurn = getOpponent(ePlayerTurn);
        }

        /// <summary>
        /// Any value other than Ex maps to Ex.
        /// </summary>
        private enuSquareStates getOpponent(enuSquareStates ePlayer)
        {
            return (ePlayer == enuSquareStates.Ex ? enuSquareStates.Oh : enuSquareStates.Ex);
        }

        private void picMain_MouseMove(object sender, MouseEventArgs e)
        {
            ptMouse.X = e.X;
            ptMouse.Y = e.Y;
        }

        private void formTicTacToe_2_0_SizeChanged(object sender, EventArgs e)
        {
            sizeBoard();
        }

        /// <summary>
        /// Uses the smaller side of picMain so the board stays square and fully visible; for the
        /// designer's 800 by 426 picture box the board is 426 pixels and each square is 142.
        /// </summary>
        private void sizeBoard()
        {
            szBoard.Width = szBoard.Height
                = (picMain.Width > picMain.Height
                    ? picMain.Height
                    : picMain.Width);
            szSquare.Height = szSquare.Width = szBoard.Width / 3;
        }

        /// <summary>
        /// A click on the Ex item or on either subitem flips both checks; since the designer starts
        /// with Computer checked and Human unchecked, exactly one of them stays checked.
        /// </summary>
        private void mnuPlayers_Ex_Click(object sender, EventArgs e)
        {
            mnuPlayers_Ex_Computer.Checked = !mnuPlayers_Ex_Computer.Checked;
            mnuPlayers_Ex_Human.Checked = !mnuPlayers_Ex_Human.Checked;
        }

        /// <summary>
        /// Same toggling as for Ex, applied to the Oh items.
        /// </summary>
        private void mnuPlayers_Oh_Click(object sender, EventArgs e)
        {
            mnuPlayers_Oh_Computer.Checked = !mnuPlayers_Oh_Computer.Checked;
            mnuPlayers_Oh_Human.Checked = !mnuPlayers_Oh_Human.Checked;
        }

        private void mnuGame_New_Click(object sender, EventArgs e)
        {
            NewGame();
        }

        private void mnuGame_Exit_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Ex always moves first in a new game.
        /// </summary>
        private void NewGame()
        {
            // A move or restart still pending from the last game must not land on the new one.
            tmrAi.Enabled = false;
            tmrNewGame.Enabled = false;
            bolHumanPlayerTurn = false;
            cCurrentGame = new classGameState();
            ePlayerTurn = enuSquareStates.Ex;
            drawGame();
            PlayTurn();
        }

        private void drawEndGame(enuBoard_State eBoardState)
        {
            // The message is drawn over a copy of the current board image, which drawGame has
            // already set before PlayTurn reaches this point.
            Bitmap bmpEndGame = new Bitmap(picMain.Image);
            Font fontEndGame = new Font("Courier", (int)(szBoard.Width * .4));
            Brush brsEndGame = Brushes.Black;
            using (Graphics g = Graphics.FromImage(bmpEndGame))
            {
                string strMessage = "";
                switch (eBoardState)
                {
                    case enuBoard_State.Win:
                        // ePlayerTurn is the side about to move when PlayTurn found the result, so
                        // Win names that side and Lose names the other.
                        strMessage = ePlayerTurn.ToString() + " Wins!";
                        brsEndGame = Brushes.Green;
                        break;
                    case enuBoard_State.Lose:
                        strMessage = getOpponent(ePlayerTurn).ToString() + " Wins!";
                        brsEndGame = Brushes.Red;
                        break;
                    case enuBoard_State.Draw:
                        strMessage = "Draw...";
                        brsEndGame = Brushes.Black;
                        break;
                    default:
                        MessageBox.Show("drawEndGame() with Not_Finished result");
                        break;
                }
                // The first font is sized from the board; if the text is wider than the board, it
                // shrinks from 72 points one point at a time.
                int intFontSize = 72;
                var szText = TextRenderer.MeasureText(strMessage, fontEndGame);
                while (szText.Width > szBoard.Width)
                {
                    intFontSize--;
                    fontEndGame.Dispose();
                    fontEndGame = new Font("Courier", intFontSize);
                    szText = TextRenderer.MeasureText(strMessage, fontEndGame);
                }
                // Centred on the board: a 300-pixel-wide message on a 426-pixel board starts at x
                // = 63.
                RectangleF rctDestination = new Rectangle(new Point((szBoard.Width - szText.Width) / 2, (szBoard.Height - szText.Height) / 2), szText);
                g.DrawString(strMessage, fontEndGame, brsEndGame, rctDestination);
                fontEndGame.Dispose();
            }

            // Swaps in the new image and disposes the previous one when the using block ends.
            using (Image imgOld = picMain.Image) picMain.Image = bmpEndGame;
        }

        private void drawGame() { drawGame(cCurrentGame); }
        /// <summary>
        /// Scales the blank board image to szBoard, then draws each mark inset two pixels on every
        /// side of its square. board is read as [column, row], so j is x and i is y. Example: with
        /// 150-pixel squares, the mark at column 1, row 2 starts at (152, 302) and is 146 pixels
        /// square.
        /// </summary>
        private void drawGame(classGameState cGame)
        {
            Bitmap bmpScreen = new Bitmap(szBoard.Width, szBoard.Height);

            using (Graphics g = Graphics.FromImage(bmpScreen))
            {
                Rectangle rctSource = new Rectangle(ptZero, Properties.Resources.blank_board.Size);
                Rectangle rctDestination = new Rectangle(ptZero, szBoard);
                g.DrawImage(Properties.Resources.blank_board, rctDestination, rctSource, GraphicsUnit.Pixel);
                Size szSquareSmall = new Size(szSquare.Width - 4, szSquare.Height - 4);

                for (int i = 0; i < 3; ++i)
                {
                    for (int j = 0; j < 3; ++j)
                    {
                        if (cGame.board[j, i] == enuSquareStates.Ex)
                            g.DrawImage(Properties.Resources.Ex
                                , new Rectangle(new Point(szSquare.Width * j + 2, szSquare.Height * i + 2), szSquareSmall)
                                , new Rectangle(ptZero, Properties.Resources.Ex.Size), GraphicsUnit.Pixel);
                        else if (cGame.board[j, i] == enuSquareStates.Oh)
                            g.DrawImage(Properties.Resources.Oh
                                , new Rectangle(new Point(szSquare.Width * j + 2, szSquare.Height * i + 2), szSquareSmall)
                                , new Rectangle(ptZero, Properties.Resources.Ex.Size), GraphicsUnit.Pixel);
                    }
                }
            }
            // Same swap-and-dispose of the picture box image as in drawEndGame.
            using (Image imgOld = picMain.Image) picMain.Image = bmpScreen;
        }
    }
}
