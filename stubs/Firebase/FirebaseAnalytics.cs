// A plain stand-in for the Firebase Analytics plugin: three scripts import its namespace and call
// nothing in it.
namespace Firebase.Analytics
{
    public class FirebaseAnalytics { }
}
