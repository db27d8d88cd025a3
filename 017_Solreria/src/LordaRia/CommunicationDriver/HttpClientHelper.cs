/*
 * Sends blocking HTTP calls for the communication driver: the object overloads serialize to
 * compact UTF-8 JSON with Newtonsoft.Json, each call builds its own HttpClient, waits on .Result
 * and returns the response text, or null when anything throws.
 */
using System;
using System.Text;
using System.Net.Http;
using Newtonsoft.Json;

namespace LordaRia.CommunicationDriver {

    public class HttpClientHelper {
        
        /// <summary>
        /// Without a timeout, HttpClient keeps its default of 100 seconds; a non-success status
        /// does not throw, so an error body comes back like a normal reply.
        /// </summary>
        public static String PostAsync(String url, Object o) {
            JsonSerializerSettings jsonSettings = new JsonSerializerSettings();
            StringContent postValue = new StringContent(JsonConvert.SerializeObject(o, Formatting.None, jsonSettings), Encoding.UTF8, "application/json");
            HttpClient myHttpClient = new HttpClient();
            try {
                HttpResponseMessage response = myHttpClient.PostAsync(url, postValue).Result;
                return response.Content.ReadAsStringAsync().Result;
            } catch (Exception) {
                // Swallowing the exception means callers see only null and must treat it as a
                // failed call.
                return null;
            }

        }

        /// <summary>
        /// The timeout is in seconds; Scan passes 1280, about 21 minutes 20 seconds, and expiry
        /// throws inside the try and so returns null.
        /// </summary>
        public static String PostAsync(String url, Object o, long timeout) {
            JsonSerializerSettings jsonSettings = new JsonSerializerSettings();
            StringContent postValue = new StringContent(JsonConvert.SerializeObject(o, Formatting.None, jsonSettings), Encoding.UTF8, "application/json");
            HttpClient myHttpClient = new HttpClient();
            myHttpClient.Timeout = TimeSpan.FromSeconds(timeout);
            try {
                HttpResponseMessage response = myHttpClient.PostAsync(url, postValue).Result;
                return response.Content.ReadAsStringAsync().Result;
            } catch (Exception) {
                return null;
            }

        }

        /// <summary>
        /// Issues a GET to url with the timeout in seconds; a timeout or network failure yields
        /// null rather than an exception.
        /// </summary>
        public static String GetAsync(String url, Object o, long timeout) {
            JsonSerializerSettings jsonSettings = new JsonSerializerSettings();
            StringContent postValue = new StringContent(JsonConvert.SerializeObject(o, Formatting.None, jsonSettings), Encoding.UTF8, "application/json");
            HttpClient myHttpClient = new HttpClient();
            myHttpClient.Timeout = TimeSpan.FromSeconds(timeout);
            try {
                HttpResponseMessage response = myHttpClient.GetAsync(url).Result;
                return response.Content.ReadAsStringAsync().Result;
            } catch (Exception) {
                return null;
            }
        }

        public static String GetAsync(String url, Object o) {
            JsonSerializerSettings jsonSettings = new JsonSerializerSettings();
            StringContent postValue = new StringContent(JsonConvert.SerializeObject(o, Formatting.None, jsonSettings), Encoding.UTF8, "application/json");
            HttpClient myHttpClient = new HttpClient();           
            try {
                HttpResponseMessage response = myHttpClient.GetAsync(url).Result;
                return response.Content.ReadAsStringAsync().Result;
            } catch (Exception) {
                return null;
            }
        }

        /// <summary>
        /// Takes an already serialized JSON string and returns the HttpResponseMessage itself,
        /// letting the caller check the status code; it returns null on any exception.
        /// </summary>
        public static HttpResponseMessage PostAsync(String url, String s) {
            StringContent postValue = new StringContent(s, Encoding.UTF8, "application/json");
            HttpClient myHttpClient = new HttpClient();
            try {
                HttpResponseMessage response = myHttpClient.PostAsync(url, postValue).Result;
                String resString = response.Content.ReadAsStringAsync().Result;
                return response;
            } catch (Exception) {
                return null;
            }
        }

    }


}
