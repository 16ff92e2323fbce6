/*
 * A result type that can report its Status.
 */
using Com.Google.Android.Gms.Common.Api;

namespace Com.Google.Android.Gms.Common.Api { 
public interface Result {

Status getStatus ();
}
}
