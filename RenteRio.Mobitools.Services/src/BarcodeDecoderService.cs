/*
 * Decodes barcode strings using a list of barcode profiles fetched from the barcode service.
 * RefreshDataAsync must succeed once before DecodeBarCode can decode anything; until then every
 * decode returns a "no profiles" failure. Decoding picks the first profile that matches the
 * barcode and passes both to the decoder. Failures in both methods are returned as result objects
 * with messages rather than thrown.
 */
using RenteRio.BarcodeDecoder;
using RenteRio.BarcodeDecoder.Models;
using RenteRio.Diagnostics.Abstraction;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using RenteRio.Mobitools.ApiClient.Abstractions;
using RenteRio.Mobitools.Services.Abstractions;
using RenteRio.WinMENTOR.API.Models.Base;
using RenteRio.WinMENTOR.API.Models.System.Barcodes;

namespace RenteRio.Mobitools.Services
{
	public class BarcodeDecoderService : IBarcodeDecoderService
	{
		private readonly IDiagnosticsService _diagnosticsService;
		private readonly IBarcodeService _barcodeService;
		private readonly IBarcodeDecoder _barcodeDecoder;

		/// <summary>
		/// Profiles is null before any successful refresh; the null-conditional makes the
		/// comparison null &gt; 0, which is false.
		/// </summary>
		public bool HasProfiles => Profiles?.Count > 0;
		public List<BarcodeProfile> Profiles { get; private set; }

		public BarcodeDecoderService(
			IDiagnosticsService diagnosticsService,
			IBarcodeService barcodeService,
			IBarcodeDecoder barcodeDecoder)
		{
			_diagnosticsService = diagnosticsService;
			_barcodeService = barcodeService;
			_barcodeDecoder = barcodeDecoder;
		}
		public BarcodeDecodeResult DecodeBarCode(string barcode)
		{
			_diagnosticsService.Trace($"Decoding barcode: {barcode}");
			if (!HasProfiles)
			{
				return new BarcodeDecodeResult
				{
					IsSuccess = false,
					ErrorMessage = "No barcode profiles available"
				};
			}

			// The first match wins, so if two profiles both match a barcode, the one earlier in
			// the server's list is used.
			var profile = Profiles.FirstOrDefault(p => p.Matches(barcode));
			if (profile == null)
			{
				return new BarcodeDecodeResult
				{
					IsSuccess = false,
					ErrorMessage = "No matching barcode profile found"
				};
			}

			_diagnosticsService.Trace($"Using profile '{profile.ProfileName}' (ID: {profile.Id}) to decode barcode");

			return _barcodeDecoder.Decode(barcode, profile);
		}

		public async Task<BaseResponse> RefreshDataAsync()
		{
			try
			{
				_diagnosticsService.Trace("Refreshing barcode decoder data");
				var response = await _barcodeService.BarcodeProfilesAsync();
				// An HTTP failure reports the HTTP status code as ErrorCode, while an API failure
				// reports the API's own error code.
				if (!response.IsSuccessStatusCode)
				{
					return new BaseResponse
					{
						Success = false,
						ErrorCode = (int)response.StatusCode,
						ErrorMessage = $"HTTP error while fetching barcode profiles: {response.StatusMessage}"
					};
				}
				if (!response.Data.Success)
				{
					return new BaseResponse
					{
						Success = false,
						ErrorCode = response.Data.ErrorCode,
						ErrorMessage = $"API error while fetching barcode profiles: {response.Data.ErrorMessage}"
					};
				}

				// The server models are copied into decoder models. Profiles is replaced only
				// after the whole list is built, so an exception during the fetch or mapping
				// leaves the previous profiles in use.
				Profiles = [.. response.Data.Profiles.Select(x => new BarcodeProfile
				{
					Id = x.Id,
					ConfigLines = [.. x.ConfigLines.Select(c => new BarcodeSetup
					{
						Id = c.Id,
						DataFormat = c.DataFormat,
						FieldIndex = c.FieldIndex,
						JsonPropertyName = c.JsonPropertyName,
						Length = c.Length,
						Multiplier = c.Multiplier,
						StartPos = c.StartPos,
						Attribute = new BarcodeAttribute
						{
							BarcodeDataType = c.Attribute.BarcodeDataType,
							Type = c.Attribute.Type
						}
					})],
					Identifier = x.Identifier,
					ProfileName = x.ProfileName,
					Separator = x.Separator,
					Strategy = x.Strategy,
					TotalLength = x.TotalLength
				})];
				return new BaseResponse();

			}
			catch (Exception ex)
			{
				// The exception is logged and then turned into a failed response that has no
				// ErrorCode set.
				_diagnosticsService.Error(ex);
				return new BaseResponse
				{
					Success = false,
					ErrorMessage = $"Exception while refreshing barcode profiles: {ex.Message}"
				};
			}
		}
	}
}
