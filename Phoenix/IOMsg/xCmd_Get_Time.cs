/*
 * Requests the device clock and parses the reply into HwTime.
 */
using System;

namespace Phoenix.IOMsg
{
    public class xCmd_Get_Time : CBaseMessage
    {
        public xCmd_Get_Time() : base(CommandIds.CMD_GET_TIME, 0)
        { }

        private DateTime _HwTime;
        public DateTime HwTime { get { return _HwTime; } }

        public override bool Parse()
        {
            if (!base.Parse()) return false;

            try
            {
                // Reply bytes 0 to 5 hold day, month, year offset from 2000, hour, minute and
                // second, the layout xCmd_Set_Time writes.
                int day = RxGetU8(0);
                int month = RxGetU8(1);
                int year = RxGetU8(2) + 2000;
                int hour = RxGetU8(3);
                int min = RxGetU8(4);
                int sec = RxGetU8(5);

                // An out-of-range field, e.g. month 0 or day 31 in a 30-day month, makes DateTime
                // throw, so Parse returns false and HwTime is left unchanged.
                _HwTime = new DateTime(year, month, day, hour, min, sec);
            }
            catch { return false; }

            return true;
        }
    }
}
