// Stands for the Semnox card-system SDK client (not served): login, connection check, products,
// transactions and card balances, each one HTTP call to SemnoxApiConfig.BaseUrl.
using System.Net;
using System.Net.Http.Headers;
using System.Net.Http.Json;
using Semnox.Sdk.Models;

namespace Semnox.Sdk
{
    public class SemnoxApiConfig
    {
        public string BaseUrl { get; set; }
        public string LoginId { get; set; }
        public string Password { get; set; }
        public string PosMachineName { get; set; }
    }

    public class SemnoxClient
    {
        private readonly SemnoxApiConfig config;
        private readonly HttpClient httpClient;

        public SemnoxClient(SemnoxApiConfig config)
        {
            this.config = config;
            httpClient = new HttpClient { BaseAddress = new Uri(config.BaseUrl.TrimEnd('/') + "/") };
        }

        /// <summary>
        /// True when the card system answers its connection check with a success status.
        /// </summary>
        public async Task<bool> RemoteConnectionCheck()
        {
            try
            {
                using var response = await httpClient.GetAsync("api/connection");
                return response.IsSuccessStatusCode;
            }
            catch (HttpRequestException)
            {
                return false;
            }
        }

        /// <summary>
        /// Logs in with the configured user and POS machine; the returned client carries the token.
        /// </summary>
        public async Task<SemnoxAuthenticatedClient> AuthenticateAsync()
        {
            using var response = await httpClient.PostAsJsonAsync("api/login",
                new { config.LoginId, config.Password, config.PosMachineName });
            response.EnsureSuccessStatusCode();
            var login = await response.Content.ReadFromJsonAsync<LoginReply>();
            httpClient.DefaultRequestHeaders.Authorization = new AuthenticationHeaderValue("Bearer", login.Token);
            return new SemnoxAuthenticatedClient(httpClient);
        }

        private class LoginReply
        {
            public string Token { get; set; }
        }
    }

    public class SemnoxAuthenticatedClient
    {
        private readonly HttpClient httpClient;

        internal SemnoxAuthenticatedClient(HttpClient httpClient)
        {
            this.httpClient = httpClient;
        }

        public async Task<string> GetProductsAsync()
        {
            using var response = await httpClient.GetAsync("api/products");
            response.EnsureSuccessStatusCode();
            return await response.Content.ReadAsStringAsync();
        }

        public async Task<IEnumerable<ProductDTO>> GetProductsByExternalId(string externalId)
        {
            return await httpClient.GetFromJsonAsync<List<ProductDTO>>("api/products?externalId=" + Uri.EscapeDataString(externalId));
        }

        public async Task<TransactionDTO> CreateTransaction(SemnoxTransaction transaction)
        {
            using var response = await httpClient.PostAsJsonAsync("api/transactions", transaction);
            response.EnsureSuccessStatusCode();
            return await response.Content.ReadFromJsonAsync<TransactionDTO>();
        }

        public async Task AddPaymentToTransaction(int transactionId, PaymentDTO payment)
        {
            using var response = await httpClient.PostAsJsonAsync($"api/transactions/{transactionId}/payments", payment);
            response.EnsureSuccessStatusCode();
        }

        public async Task CompleteTransaction(int transactionId)
        {
            using var response = await httpClient.PostAsync($"api/transactions/{transactionId}/complete", null);
            response.EnsureSuccessStatusCode();
        }

        /// <summary>
        /// Null when the card system knows no card with this number.
        /// </summary>
        public async Task<CardBalanceDTO?> GetCardBalance(string cardNumber)
        {
            using var response = await httpClient.GetAsync($"api/cards/{Uri.EscapeDataString(cardNumber)}/balance");
            if (response.StatusCode == HttpStatusCode.NotFound)
            {
                return null;
            }
            response.EnsureSuccessStatusCode();
            return await response.Content.ReadFromJsonAsync<CardBalanceDTO>();
        }
    }
}
