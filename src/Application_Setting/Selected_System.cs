namespace SolvoRio.UpdateManager.Application_Setting
{
    public class Selected_System
    {
        public struct Properties
        {
            public string Appl_ID;
            public string Appl_Name;
            public string Appl_Path;

            //"WIN" or "DOS"
            public string System_Based;

            //register the files after update
            public bool Win32_Reg;
        }
    }
}
