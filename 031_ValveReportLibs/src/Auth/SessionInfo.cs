/*
 * Holds the claims decoded from a bearer token's payload. The static helper repeats CurrentUser's
 * header parsing. It returns null rather than an empty object when no readable token is present.
 */
using Microsoft.AspNetCore.Http;
using Microsoft.IdentityModel.Tokens;
using Newtonsoft.Json;
using System;
using System.IdentityModel.Tokens.Jwt;
using System.Net;

namespace ValveReportLibs.Auth
{
    public class SessionInfo
    {
        static SessionInfo _sessionInfo;

        public static SessionInfo GetSessionInfo(IHttpContextAccessor httpContextAccessor)
        {
            var authHeader = httpContextAccessor?.HttpContext?.Request.Headers["Authorization"].ToString();
            if (!String.IsNullOrEmpty(authHeader) && authHeader.StartsWith("Bearer"))
            {
                var token = authHeader.Substring("Bearer".Length).Trim();
                var tokenHandler = new JwtSecurityTokenHandler();
                if (tokenHandler.CanReadToken(token))
                {
                    var payload = tokenHandler.ReadJwtToken(token).Payload;
                    // Newtonsoft matches JSON names to properties without regard to case, so a
                    // payload claim such as family_name fills Family_Name.
                    var sessionInfo = JsonConvert.DeserializeObject<SessionInfo>(payload.SerializeToJson());
                    if (sessionInfo != null)
                        return sessionInfo;
                }
            }

            // Callers of GetSessionInfo must handle this null result.
            return null;
        }

        /// <summary>
        /// This and the other claim properties stay null when the token lacks the matching claim.
        /// </summary>
        public string TenantID { get; set; }


        public string Family_Name { get; set; }
        public string Email { get; set; }
        public string Name { get; set; }
        public string Given_Name { get; set; }
        public string T_Name { get; set; }


    }
}
