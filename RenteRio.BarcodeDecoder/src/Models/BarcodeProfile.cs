/*
 * Describes one barcode layout, and its Matches decides whether a scanned string fits before
 * Decode extracts anything. Strategy picks which settings count: TotalLength and Identifier for
 * fixed positions, Separator, Identifier and the number of ConfigLines for delimited text, and the
 * property names in ConfigLines for JSON.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.Json;

namespace RenteRio.BarcodeDecoder.Models
{
    public class BarcodeProfile
    {
        public int Id { get; set; }
        public string? ProfileName { get; set; }
        public string? Identifier { get; set; }
        public int TotalLength { get; set; }
        public ParsingStrategy Strategy { get; set; }
        public string? Separator { get; set; }
        public List<BarcodeSetup> ConfigLines { get; set; } = new();
        public bool Matches(string rawData)
        {
            if (string.IsNullOrEmpty(rawData)) return false;
            switch (Strategy)
            {
                // A null Identifier becomes empty, which every string starts with, so then only
                // the length is checked.
                case ParsingStrategy.FixedPosition:
                    // 1. Verificare lungime
                    if (rawData.Length != TotalLength) return false;
                    // 2. Verificare identificator
                    return rawData.StartsWith(Identifier ?? string.Empty);

                case ParsingStrategy.Delimited:
                    // 1. Verificare mecanica: câte separatoare trebuie să apară?
                    // Dacă sunt 8 atribute, tabul va apărea de 8 ori.
                    int splitCount = rawData.Split(new[] { Separator }, StringSplitOptions.None).Length;
                    // Each config line must account for exactly one separator: 3 lines need 3
                    // separators, i.e. 4 segments, and any other count fails.
                    if ((splitCount - 1) != this.ConfigLines.Count) return false; // Nu respectă structura

                    // 2. Verificare identificator
                    return rawData.StartsWith(Identifier ?? string.Empty);

                case ParsingStrategy.Json:
                    try
                    {
                        using var doc = JsonDocument.Parse(rawData);
                        // Verificăm dacă există toate câmpurile necesare
                        foreach (var config in ConfigLines)
                        {
                            // A missing property or a root that is not an object fails the match;
                            // lines without a property name are not checked, and malformed JSON is
                            // caught below as false.
                            if (!string.IsNullOrEmpty(config.JsonPropertyName) &&
                                (doc.RootElement.ValueKind != JsonValueKind.Object ||
                                 !doc.RootElement.TryGetProperty(config.JsonPropertyName, out _)))
                            {
                                return false; // Lipsește o proprietate obligatorie pentru acest profil
                            }
                        }
                        return true;
                    }
                    catch (JsonException)
                    {
                        return false;
                    }

                // Any unlisted strategy value never matches, so Decode reports failure.
                default:
                    return false;
            }
        }
    }
}
