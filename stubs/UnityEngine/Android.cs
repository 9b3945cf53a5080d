// Stand-in for the phone's Java library behind AndroidJavaClass, by class name:
// com.evredor.lib.JWNetwork answers its getters with empty values and prints ShowToast/JniKakaoRun;
// com.evredor.lib.JWBilling.JniInAppPurchase is the store: it answers unpaid, sending
// resultPurchase("0") on the next frame to the object named JWBillingBrg.
using System;

namespace UnityEngine
{
    public class AndroidJavaClass
    {
        /// <summary>The store's answer. Only the tests (InternalsVisibleTo) may change it.</summary>
        internal static string purchaseResult = "0";

        readonly string className;

        public AndroidJavaClass(string className) { this.className = className; }

        public T CallStatic<T>(string methodName, params object[] args)
        {
            return typeof(T) == typeof(string) ? (T)(object)"" : default(T);
        }

        public void CallStatic(string methodName, params object[] args)
        {
            if (className == "com.evredor.lib.JWBilling" && methodName == "JniInAppPurchase")
            {
                string result = purchaseResult;
                Engine.nextFrame.Add(() => GameObject.Find("JWBillingBrg").SendMessage("resultPurchase", result));
            }
            else Console.WriteLine(methodName + " " + string.Join(" ", args));
        }
    }
}
