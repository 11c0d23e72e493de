// Stand-in for the Unity player's Android side: the current activity and its launch intent.
using System.Collections.Generic;
using android.app;
using android.content;

namespace com.unity3d.player
{
    public static class UnityPlayer
    {
        public static Activity currentActivity = new Activity();
    }
}

namespace android.app
{
    public class Activity
    {
        Intent intent = new Intent();

        public Intent getIntent()
        {
            return intent;
        }

        public void setIntent(Intent newIntent)
        {
            intent = newIntent;
        }
    }
}

namespace android.content
{
    public class Intent
    {
        readonly Dictionary<string, string> extras = new Dictionary<string, string>();

        public Intent putExtra(string name, string value)
        {
            extras[name] = value;
            return this;
        }

        /// <summary>
        /// The extra, or null when the intent has none of that name.
        /// </summary>
        public string getStringExtra(string name)
        {
            return extras.TryGetValue(name, out var value) ? value : null;
        }
    }
}
