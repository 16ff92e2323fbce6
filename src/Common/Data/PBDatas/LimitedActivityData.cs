using System.Collections.Generic;
using Newtonsoft.Json;
using PBMsg;

namespace Common.Data.PBDatas
{
    /// <summary>
    /// 限時活動資料: the activities the server sent; SetData replaces them and tells the listeners.
    /// </summary>
    public static class LimitedActivityData
    {
        public static List<LimitedActivityStruct> AllList = new List<LimitedActivityStruct>();
        public static readonly DataEvent<LimitedActivityEvenType> LimitedActivityInfoEvent = new DataEvent<LimitedActivityEvenType>();

        public static void SetData(Json activities)
        {
            AllList = JsonConvert.DeserializeObject<List<LimitedActivityStruct>>(activities.ToString());
            LimitedActivityInfoEvent.Dispatch(LimitedActivityEvenType.Update_Flag);
        }
    }
}
