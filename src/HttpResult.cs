/*
 * Result codes: negative for forwarding, zero for success, positive for errors.
 */
using System.Runtime.Serialization.Json;

namespace TelneZo
{
    public enum HttpResult { forwarding = -1, success = 0, errorNetwork = 1, errorAuth }
}
