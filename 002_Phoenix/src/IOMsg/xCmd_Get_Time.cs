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
                int day = (int)RxGetU8(0);
                int month = (int)RxGetU8(1);
                int year = (int)RxGetU8(2) + 2000;
                int hour = (int)RxGetU8(3);
                int min = (int)RxGetU8(4);
                int sec = (int)RxGetU8(5);

                _HwTime = new DateTime(year, month, day, hour, min, sec);
            }
            catch { return false; }

            return true;
        }
    }
}
