/*
 * Immutable record of five display strings: two codes, a status and two descriptions.
 */
using System.ComponentModel;
using System.Text.Json;
using System.Windows;
using LANVIVIO.Kombajn.Services;

namespace LANVIVIO.Kombajn;

internal sealed record DtcDisplayRow(string Code, string ObdCode, string Status, string Description, string StatusDescription);
