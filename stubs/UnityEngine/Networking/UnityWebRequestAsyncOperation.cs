// Stand-in for UnityEngine.Networking.UnityWebRequestAsyncOperation (Unity engine): what UnityWebRequest.SendWebRequest
// returns; a coroutine that yields it waits until the request is done.
namespace UnityEngine.Networking
{
    /// <summary>The running request as an AsyncOperation: isDone turns true when the answer is there.</summary>
    public class UnityWebRequestAsyncOperation : AsyncOperation
    {
        internal UnityWebRequestAsyncOperation()
        {
        }

        /// <summary>Called by the request's transfer when the answer (or error) is there, on a later frame than the start.</summary>
        internal void Finish()
        {
            m_Progress = 1f;
            m_IsDone = true;
        }
    }
}
