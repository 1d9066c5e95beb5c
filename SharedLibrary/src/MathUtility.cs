using System;

namespace SharedLibrary.Utility
{
    /// <summary>
    /// The math utility.
    /// </summary>
    public static class MathUtility
    {
        /// <summary>
        /// Gets the length of the triangle side.
        /// </summary>
        /// <returns>The triangle side length.</returns>
        /// <param name="x">The x coordinate.</param>
        /// <param name="y">The y coordinate.</param>
        public static double GetTriangleSideLength(float x, float y)
        {

            // Hypotenuse of legs x and y; 3 and 4 give 5.
            return Math.Sqrt(Math.Pow(x, 2) + Math.Pow(y, 2));
        }

        /// <summary>
        /// Rounds down.
        /// +の場合は切り捨て、－の場合は切り上げ
        /// </summary>
        /// <returns>切り捨て値</returns>
        /// <param name="value">切り捨て対象</param>
        /// <param name="digit">丸め位置</param>
        public static decimal RoundDown(decimal value, int digit)
        {

            // Truncates toward zero: 1.239 with digit 2 gives 1.23, -1.239 gives -1.23, and 157
            // with digit -1 gives 150.
            decimal rate = 0;

            //丸め位置から10の累乗を算出する
            decimal nrate = (decimal)Math.Pow(10.0, Math.Abs(digit));

            //指数が+(10^x)の場合、nrateを掛ける
            if (digit >= 0)
            {
                // A digit beyond ±28 throws when 10^|digit| is cast to decimal, and a large value
                // times nrate can overflow.
                rate = value * nrate;
            }

            //指数が-(10^-x)の場合、nrateで割る
            if (digit < 0)
            {
                rate = value / nrate;
            }

            //切り捨ての場合
            if (value >= 0)
            {
                rate = Math.Floor(rate);
            }

            //0以下の数値の場合は切り上げる
            //切り捨ての場合 value >= 0 で値が同じため切り捨てられる
            //切り上げの場合 value < 0 でここで切り上げを行う
            if (value < 0)
            {
                rate = Math.Ceiling(rate);
            }

            //指数が+(10^x)の場合、nrateで割って小数点を移動したもとに戻す
            if (digit >= 0)
            {
                rate = rate / nrate;
            }

            //指数が-(10^-x)の場合、nrateでかけて小数点を移動したもとに戻す
            if (digit < 0)
            {
                rate = rate * nrate;
            }
            return rate;
        }
    }
}
