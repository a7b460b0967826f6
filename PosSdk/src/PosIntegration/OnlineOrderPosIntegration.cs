/*
 * Exposes the gRPC online-order service by handing each of its three calls (get, add to and close
 * an open check) to the injected IOnlineOrderPosIntegration. Each handler unpacks the request into
 * the config, session id and table info, plus the order id and the items or payments where
 * present. It returns the integration's task directly without awaiting it.
 */
using Pos.Sdk.Protos;
using System;
using System.Threading.Tasks;

namespace Pos.Sdk.PosIntegration
{
	internal class OnlineOrderPosIntegration : PosOnlineOrderIntegrationService.PosOnlineOrderIntegrationServiceBase
	{
		private readonly IOnlineOrderPosIntegration onlineOrderIntegration;

		/// <summary>
		/// A missing registration is rejected at construction, so the handlers never run against a
		/// null integration.
		/// </summary>
		public OnlineOrderPosIntegration(IOnlineOrderPosIntegration onlineOrderIntegration)
		{
			if (onlineOrderIntegration is null)
			{
				throw new Exception(
					"IOnlineOrderPosIntegration is null, is a class that inherits IOnlineOrderPosIntegration registered in DI?");
			}

			this.onlineOrderIntegration = onlineOrderIntegration;
		}

		/// <summary>
		/// No reply mapping happens here; the caller gets the integration's reply exactly as
		/// produced.
		/// </summary>
		public override Task<GetOpenCheckReply> GetOpenCheck(GetOpenCheckRequest request, Grpc.Core.ServerCallContext context)
		{
			return onlineOrderIntegration.GetOpenCheck(request.PosIntegrationConfig,
                request.SessionId,
                request.TableInfo);
		}

		public override Task<AddOpenCheckReply> AddOpenCheck(AddOpenCheckRequest request,
			Grpc.Core.ServerCallContext context)
		{
			return onlineOrderIntegration.AddOpenCheck(request.PosIntegrationConfig,
                request.SessionId,
                request.TableInfo,
                request.OrderId,
				request.Items);
		}

		public override Task<CloseOpenCheckReply> CloseOpenCheck(CloseOpenCheckRequest request,
			Grpc.Core.ServerCallContext context)
		{
			return onlineOrderIntegration.CloseOpenCheck(request.PosIntegrationConfig,
                request.SessionId,
                request.TableInfo,
                request.OrderId,
                request.Payments);
		}
	}
}
