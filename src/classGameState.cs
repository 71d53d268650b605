/*
 * Holds a 3-by-3 tic-tac-toe board, scores it for one player, and pairs board squares with integer
 * scores so moves can be ranked. The copying constructor builds a new board from an existing one
 * plus one extra mark, so the move search can try a move without changing the live board. getState
 * then reports whether that board is won, lost, drawn or still open from the given player's side.
 */
using System.Drawing;
using System.Windows.Forms;

namespace TicTacToe_2._0
{
    public class classGameState
    {
        /// <summary>
        /// Indexed as [x, y], column first; because blank is the enum's zero value, a freshly
        /// allocated array is an empty board.
        /// </summary>
        public formTicTacToe_2_0.enuSquareStates[,] board = new formTicTacToe_2_0.enuSquareStates[3, 3];

        public classGameState() { }

        /// <summary>
        /// Copies all nine squares, then writes eSquareState at ptSet, overwriting whatever was
        /// there; oldBoard itself is only read and never changed.
        /// </summary>
        public classGameState(formTicTacToe_2_0.enuSquareStates[,] oldBoard, Point ptSet, formTicTacToe_2_0.enuSquareStates eSquareState)
        {
            for (int y = 0; y < 3; y++)
            {
                for (int x = 0; x < 3; x++)
                    board[x, y] = oldBoard[x, y];
            }
            board[ptSet.X, ptSet.Y] = eSquareState;
        }

        /// <summary>
        /// Checks the eight lines (three rows, three columns, two diagonals) for ePlayer first,
        /// then for the other mark, then whether the board is full. If both marks held a line, Win
        /// would be returned because it is tested first. A full board with no line is Draw; any
        /// blank square with no line gives not_Finished.
        /// </summary>
        public formTicTacToe_2_0.enuBoard_State getState(formTicTacToe_2_0.enuSquareStates ePlayer)
        {
            // Any value other than Ex, including blank, makes Ex the opponent.
            formTicTacToe_2_0.enuSquareStates eStateOpponent =
                (ePlayer == formTicTacToe_2_0.enuSquareStates.Ex ?
                formTicTacToe_2_0.enuSquareStates.Oh : formTicTacToe_2_0.enuSquareStates.Ex);

            if ((board[0, 0] == ePlayer && board[1, 0] == ePlayer && board[2, 0] == ePlayer)
                || (board[0, 1] == ePlayer && board[1, 1] == ePlayer && board[2, 1] == ePlayer)
                || (board[0, 2] == ePlayer && board[1, 2] == ePlayer && board[2, 2] == ePlayer)
                || (board[0, 0] == ePlayer && board[0, 1] == ePlayer && board[0, 2] == ePlayer)
                || (board[1, 0] == ePlayer && board[1, 1] == ePlayer && board[1, 2] == ePlayer)
                || (board[2, 0] == ePlayer && board[2, 1] == ePlayer && board[2, 2] == ePlayer)
                || (board[0, 0] == ePlayer && board[1, 1] == ePlayer && board[2, 2] == ePlayer)
                || (board[0, 2] == ePlayer && board[1, 1] == ePlayer && board[2, 0] == ePlayer)
                )
                return formTicTacToe_2_0.enuBoard_State.Win;
            else if ((board[0, 0] == eStateOpponent && board[1, 0] == eStateOpponent && board[2, 0] == eStateOpponent)
                || (board[0, 1] == eStateOpponent && board[1, 1] == eStateOpponent && board[2, 1] == eStateOpponent)
                || (board[0, 2] == eStateOpponent && board[1, 2] == eStateOpponent && board[2, 2] == eStateOpponent)
                || (board[0, 0] == eStateOpponent && board[0, 1] == eStateOpponent && board[0, 2] == eStateOpponent)
                || (board[1, 0] == eStateOpponent && board[1, 1] == eStateOpponent && board[1, 2] == eStateOpponent)
                || (board[2, 0] == eStateOpponent && board[2, 1] == eStateOpponent && board[2, 2] == eStateOpponent)
                || (board[0, 0] == eStateOpponent && board[1, 1] == eStateOpponent && board[2, 2] == eStateOpponent)
                || (board[0, 2] == eStateOpponent && board[1, 1] == eStateOpponent && board[2, 0] == eStateOpponent)
                )
                return formTicTacToe_2_0.enuBoard_State.Lose;
            else if (board[0, 0] != formTicTacToe_2_0.enuSquareStates.blank && board[1, 0] != formTicTacToe_2_0.enuSquareStates.blank && board[2, 0] != formTicTacToe_2_0.enuSquareStates.blank
                && board[0, 1] != formTicTacToe_2_0.enuSquareStates.blank && board[1, 1] != formTicTacToe_2_0.enuSquareStates.blank && board[2, 1] != formTicTacToe_2_0.enuSquareStates.blank
                && board[0, 2] != formTicTacToe_2_0.enuSquareStates.blank && board[1, 2] != formTicTacToe_2_0.enuSquareStates.blank && board[2, 2] != formTicTacToe_2_0.enuSquareStates.blank)
                return formTicTacToe_2_0.enuBoard_State.Draw;
            else return formTicTacToe_2_0.enuBoard_State.not_Finished;
        }

    }

    /// <summary>
    /// One candidate move: the square pt and the score the search gave it.
    /// </summary>
    public class classPointListElement
    {
        public Point pt;
        public int value;
        /// <summary>
        /// Defaults to square (0, 0) with score 0.
        /// </summary>
        public classPointListElement()
        {
            pt = new Point();
            value = 0;
        }
        public classPointListElement(Point _pt, int _value)
        {
            pt = _pt;
            value = _value;
        }
    }
}
