/*
 * Reads the bearer token from the current request's Authorization header once, when the object is
 * built. It decodes the token's payload into a SessionInfo. The token, the session and the
 * injected report process handler are then exposed read-only through ICurrentUser.
 */
using Microsoft.IdentityModel.Tokens;
using System.IdentityModel.Tokens.Jwt;
using Newtonsoft.Json;
using System;
using System.Net;
using Microsoft.AspNetCore.Http;
using ValveReportLibs.InterFaces;

namespace ValveReportLibs.Auth
{
    public class CurrentUser : ICurrentUser
    {
        /// <summary>
        /// This stays an empty SessionInfo, never null, when the header is missing, does not start
        /// with Bearer, or cannot be read as a JWT.
        /// </summary>
        private SessionInfo _sessionInfo = new SessionInfo();
        private string _token = string.Empty;
        private readonly IReportProcessHandler _reportProcessHandler;

        public CurrentUser(IHttpContextAccessor httpContextAccessor, IReportProcessHandler reportProcessHandler)
        {
            _reportProcessHandler = reportProcessHandler;
            var authHeader = httpContextAccessor?.HttpContext?.Request.Headers["Authorization"].ToString();
            if (!String.IsNullOrEmpty(authHeader) && authHeader.StartsWith("Bearer"))
            {
                // For example, "Bearer abc.def.ghi" yields "abc.def.ghi". The prefix check is
                // case-sensitive, so "bearer ..." is ignored.
                var token = authHeader.Substring("Bearer".Length).Trim();
                _token = token;
                var tokenHandler = new JwtSecurityTokenHandler();
                if (tokenHandler.CanReadToken(token))
                {
                    var payload = tokenHandler.ReadJwtToken(token).Payload;
                    var sessionInfo = JsonConvert.DeserializeObject<SessionInfo>(payload.SerializeToJson());
                    if (sessionInfo != null)
                        _sessionInfo = sessionInfo;
                }
            }
        }

        public SessionInfo sessionInfo => _sessionInfo;

        public string token => _token;

        public IReportProcessHandler reportProcessHandler => _reportProcessHandler;
    }
}
