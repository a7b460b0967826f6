/*
 * Reads one kind of POS configuration data as XML through paged SOAP calls and turns the result
 * into typed objects. ReadXml requests batches of records starting at increasing indexes, keeps
 * each matching element's XML and joins them under one "<root>" element. DeserializeXml can then
 * map that document onto a root class such as DbMenuItemDefinitionRoot. When an event worker and a
 * category are given, request, success and error events are sent around the read. An out-of-memory
 * error message makes the read restart with half the batch size, and other errors become an
 * SdkException carrying the request and the last response.
 */
using Newtonsoft.Json;
using System.Xml.Serialization;
using Pos.Common;
using Pos.Interface.GEM;
using Pos.Sdk.Exceptions;
using SimphonyPosApiWeb;
using System.Xml;

namespace Pos.Oracle.Simphony.Gen1.ProxyIntegrations;

public class SimphonySoapHelper
{
    private readonly IPosEventWorker _posEventWorker;
    private readonly string _eventCategory;
    private const string Prefix = "Simphony Gen1";
    private readonly SimphonyIntegrationConfiguration SimphonyIntegrationConfiguration;
    /// <summary>
    /// Page size shared by all reads on this instance; each out-of-memory retry halves it for good,
    /// going from 5000 to 2500, then 1250, then 625.
    /// </summary>
    private int batchSize = 5000;

    public SimphonySoapHelper(SimphonyIntegrationConfiguration SimphonyIntegrationConfiguration,
        IPosEventWorker posEventWorker = null, string eventCategory = "")
    {
        this.SimphonyIntegrationConfiguration = SimphonyIntegrationConfiguration;
        _posEventWorker = posEventWorker;
        _eventCategory = eventCategory;
    }

  public Task<string> ReadXml(EConfigurationInfoType infoType,
    Func<SimphonyPosApi_ConfigInfoResponse, string>
        responseProp)
    {
        return ReadXml(infoType, responseProp, 0);
    }

  private async Task<string> ReadXml(EConfigurationInfoType infoType,
    Func<SimphonyPosApi_ConfigInfoResponse, string>
        responseProp, int retry)
    {
        // Looked up before the try block, so an unmapped info type throws KeyNotFoundException
        // directly, with no error event.
        string xmlNodeName = SimphonyXMLFileNames.xmlNodeNames[infoType];
        // With a category "Sync" and info type MENUITEMPRICE this gives "Sync - MENUITEMPRICE"; an
        // empty category stays empty, and then no events are sent.
        var eventCategory = string.IsNullOrEmpty(_eventCategory) ? _eventCategory : $"{_eventCategory} - {infoType}";

        SimphonyPosApi_ConfigInfo configInfo = new SimphonyPosApi_ConfigInfo()
        {
            ConfigurationInfoTypeID = infoType,
            MaxRecordCount = batchSize
        };

        SimphonyPosApi_ConfigInfoRequest request = new SimphonyPosApi_ConfigInfoRequest()
        {
            EmployeeObjectNumber = SimphonyIntegrationConfiguration.ApiEmployeeNumber,
            RVCObjectNumber = SimphonyIntegrationConfiguration.RevenueCenterCodeRvc,
            ConfigurationInfo = new[]
            {
                configInfo
            }
        };

        SimphonyPosApi_ConfigInfoResponse response = null;

        try
        {
            int recordCount = 0;
            System.Text.StringBuilder xml = new System.Text.StringBuilder("<root>");


            using var client = new SimphonyConnection().GetSimphonySoapClient(SimphonyIntegrationConfiguration);

            if (_posEventWorker != null && !string.IsNullOrEmpty(_eventCategory))
            {
                await _posEventWorker.Send("", "", new PosEvents.Generic(eventCategory, "Request",
                    new
                       {
                        Url = client.Endpoint.Address.Uri.ToString(),
                        EmployeeObjectNumber = request.EmployeeObjectNumber,
                        RvcObjectNumber = request.RVCObjectNumber,
                        InfoType = infoType.ToString(),
                        NodeName = xmlNodeName,
                        BatchSize = batchSize
                    }, $"{Prefix} - {eventCategory} Request"));
            }

            bool foundData;

            do
            {
                foundData = false;
                
                response = new SimphonyPosApi_ConfigInfoResponse();
                // StartIndex is one-based: the first page starts at 1, and after 5000 records the
                // next page starts at 5001.
                configInfo.StartIndex = recordCount + 1;
                
                var responseWrapper = await client.GetConfigurationInfoExAsync(new GetConfigurationInfoExRequest(request, response));

                if (!responseWrapper.configInfoResponse.OperationalResult.Success)
                    throw new Exception("Failed to communicate with Simphony: " + responseWrapper.configInfoResponse.OperationalResult.ErrorMessage);

                var xmlDoc = new System.Xml.XmlDocument();
                // The responseProp delegate chooses which response property holds the XML text for
                // this info type.
                xmlDoc.LoadXml(responseProp(responseWrapper.configInfoResponse));
                System.Xml.XmlNodeList xmlNodeList = xmlDoc.GetElementsByTagName(xmlNodeName);

                // Paging stops at the first page with no matching elements, so every successful
                // read ends with one request that returns none.
                if (xmlNodeList != null && xmlNodeList.Count > 0)
                {
                    foundData = true;
                    // Every matched node counts toward the next start index, including empty ones
                    // that are not appended, so the next page starts past them as well.
                    recordCount += xmlNodeList.Count;

                    foreach (System.Xml.XmlNode xmlNode in xmlNodeList)
                    {
                        if (xmlNode.InnerText.Length > 0)
                            xml.Append(xmlNode.OuterXml);
                    }
                }
            } while (foundData);

            xml.Append("</root>");

            if (_posEventWorker != null && !string.IsNullOrEmpty(_eventCategory))
            {
                await _posEventWorker.Send("", "", new PosEvents.Generic(eventCategory, "Response", new
                {
                    InfoType = infoType.ToString(),
                    NodeName = xmlNodeName,
                    RecordCount = recordCount,
                    Success = true
                }, $"{Prefix} - {eventCategory} Response Success"));
            }

            return xml.ToString();
        }
        catch (Exception ex)
        {
            // Allows at most three retries, four attempts in all; each retry starts again from the
            // first record with a new builder and a new client.
            if (retry < 3 && ex.Message.Contains("OutOfMemoryException", StringComparison.OrdinalIgnoreCase))
            {
                batchSize /= 2;
                return await ReadXml(infoType, responseProp, retry + 1);
            }

            if (_posEventWorker != null && !string.IsNullOrEmpty(_eventCategory))
            {
                await _posEventWorker.Send("", "", new PosEvents.Generic(eventCategory, "Response", new
                {
                    InfoType = infoType.ToString(),
                    NodeName = xmlNodeName,
                    Error = ex.Message
                }, $"{Prefix} - {eventCategory} Response Error", string.Empty, EventLogLevel.Error));
            }

            var error = new
            {
                Error = ex,
                Request = request,
                Response = response
            };

            // The serialized error holds the exception, the request and the last response object,
            // which stays null if the failure came before the first page request was built.
            throw new SdkException("Error reading '" + xmlNodeName + "' from POS. Error:" + JsonConvert.SerializeObject(error));
        }
        finally
        {
            // Runs after every attempt, including each recursive retry.
            GC.Collect();
        }
    }

    /// <summary>
    /// Writes the string through a StreamWriter into memory, rewinds the stream and lets
    /// XmlSerializer read it. The Flush is needed because the writer buffers text, so without it
    /// the stream could still be empty when read.
    /// </summary>
    public T DeserializeXml<T>(string xml)
    {
        var serializer = new XmlSerializer(typeof(T));

        using var memoryStream = new MemoryStream();
        {
            using var streamWriter = new StreamWriter(memoryStream);
            {
                streamWriter.Write(xml);
                streamWriter.Flush();

                memoryStream.Seek(0, SeekOrigin.Begin);

                var value = serializer.Deserialize(memoryStream);
                return (T)(value ?? default(T));
            }
        }
    }
}
