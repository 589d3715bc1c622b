/*
 * Receives match details as a JSON string, keeps the parsed result on one static instance and
 * posts JSON payloads to an endpoint named in those details. Awake registers the component as
 * Instance. SendToGame_MatchDetails parses and stores the details, then raises GotMatchDetails.
 * The static helpers read the stored details and post through a coroutine on that instance, so
 * details must arrive before anything can be sent.
 */
using System;
using System.Collections;
using UnityEngine;
using UnityEngine.Networking;

namespace Pelrazo
{
    public class GJ_PelrazoSDK : MonoBehaviour
    {
        private const string GameObjectName = "PelrazoSDK";
        public static GJ_PelrazoSDK Instance;

        public static event GJ_EmptyDelegate GotMatchDetails;

        private GJ_MatchDetailsFromPelrazo CurrentMatchDetails;

        /// <summary>
        /// Does nothing, and never invokes the callback, when there is no instance, or when the
        /// stored details are not host details and sendEvenIfNotHost is false.
        /// </summary>
        public static void SendMatchResultsToPelrazo(GJ_MatchResults results, GJ_OutgoingCallComplete callback = null, bool sendEvenIfNotHost = false)
        {
            GJ_VisualDebugger.AddLine("Calling SendMatchResultsToPelrazo");
            if (Instance == null) { return; }

            var matchDetails = GJ_PelrazoSDK.GetMatchDetails();
            if (sendEvenIfNotHost || matchDetails.IsHost == true)
            {
                Instance.SendToPelrazo(matchDetails.MatchEndEndpoint, JsonUtility.ToJson(results), callback);
            }
        }


        public static void CallGamePlayIsStarting()
        {
            // Nothing for now
            GJ_VisualDebugger.AddLine("Calling GameplayIsStarting");
        }

        
        public static void CallMatchMakingFailed(String error)
        {
            GJ_VisualDebugger.AddLine("Calling MatchMakingFailed: " + error);
            var matchDetails = GJ_PelrazoSDK.GetMatchDetails();
            // Errors go to the same match-end endpoint as results, wrapped in a GJ_Error object
            // and with no callback.
            Instance.SendToPelrazo(matchDetails.MatchEndEndpoint, JsonUtility.ToJson(new GJ_Error(error)), null);
        }


        /// <summary>
        /// Returns null when no instance exists and also when no details have been parsed yet.
        /// </summary>
        public static GJ_MatchDetailsFromPelrazo GetMatchDetails()
        {
            if (Instance == null) { return null; }
            if (Instance.CurrentMatchDetails == null) { return null; }
            return Instance.CurrentMatchDetails;
        }


        void Awake()
        {
            Instance = this;
            // Gives the object a fixed name, so lookups by name find it whatever the prefab was
            // called.
            this.gameObject.name = GameObjectName;
        }


        void Start()
        {

        }


        public void SendToGame_MatchDetails(String matchDetails)
        {
            GJ_VisualDebugger.AddLine("Received match details from client. Parsing... " + matchDetails);

            // If parsing throws, the previous details stay stored and the event is not raised.
            try
            {
                this.CurrentMatchDetails = ParseMatchDetailsFromPelrazo(matchDetails);
                GJ_VisualDebugger.AddLine("Parsed and saved match details. " + CurrentMatchDetails.ToString());
            }
            catch(System.Exception)
            {
                GJ_VisualDebugger.AddLine("Failed to parse and save match details.");
                return;
            }

            if (GJ_PelrazoSDK.GotMatchDetails != null)
            {
                GJ_PelrazoSDK.GotMatchDetails();
            }

        }


        GJ_MatchDetailsFromPelrazo ParseMatchDetailsFromPelrazo(String matchDetails)
        {
            var results = JsonUtility.FromJson<GJ_MatchDetailsFromPelrazo>(matchDetails);
            return results;
        }



        void SendToPelrazo(String endpoint, String payload, GJ_OutgoingCallComplete callback)
        {
            StartCoroutine(SendDataToPelrazoCoroutine(endpoint, payload, callback));
        }


        IEnumerator SendDataToPelrazoCoroutine(String endpoint, String payload, GJ_OutgoingCallComplete callback)
        {
            byte[] bodyRaw = System.Text.Encoding.UTF8.GetBytes(payload);
            // Put attaches the UTF-8 bytes as a raw body; switching the method afterwards sends
            // them as a POST.
            UnityWebRequest www = UnityWebRequest.Put(endpoint, bodyRaw);

            www.method = "POST";
            www.SetRequestHeader("Content-Type", "application/json");

            yield return www.SendWebRequest();

            // On success the callback gets the response text; on failure it gets the error string
            // and a null response.
            if (callback != null)
            {
                if (www.isNetworkError || www.isHttpError)
                {
                    callback(false, null, www.error);
                }
                else
                {
                    callback(true, www.downloadHandler.text, null);
                }
            }
            www.Dispose();
        }

    }

}
