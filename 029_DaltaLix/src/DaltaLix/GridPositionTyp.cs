/*
 * Holds a grid cell position as a column and row number.
 */
namespace DaltaLix
{
    public class GridPositionTyp
    {
        public short Spalte;
        public short Zeile;
    }

}
