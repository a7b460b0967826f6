namespace Eldatec.Platform.Contracts.Nge;

/// <summary>
/// Kiosk-view projection of the kiosk ordering-mode configuration —
/// only the two columns the kiosk UI branches on, plus the three
/// customer-facing presentation fields whose display lives on the kiosk
/// rather than in the ops app.
/// </summary>
public class ConcessionaireConfigResponse
{
    /// <summary>
    /// Mode the agent boots into.
    /// </summary>
    public ConcessionaireModeWire Mode { get; set; }

    /// <summary>
    /// Whether the single-confirm flow should bypass the device-mode
    /// dispatch and render the existing multiple-concessionaire UX
    /// even when <see cref="Mode"/> is single.
    /// </summary>
    public bool AllowMultipleConcessionairePerOrder { get; set; }

    /// <summary>
    /// Kiosk presentation.
    /// </summary>
    public ConcessionaireKioskAppearanceResponse Appearance { get; set; } = null!;
}

/// <summary>
/// Kiosk-side presentation sub-shape.
/// </summary>
public class ConcessionaireKioskAppearanceResponse
{
    /// <summary>
    /// Whether the catalog renders the landing grid (concessionaire
    /// tiles + free-form search) at load (<c>true</c>) or jumps
    /// directly to the explore grid on the single available
    /// concessionaire (<c>false</c>).
    /// </summary>
    public bool ShowLandingGrid { get; set; }

    /// <summary>
    /// Concessionaire-catalog layout for the explore grid.
    /// </summary>
    public ConcessionaireDisplayTypeWire DisplayType { get; set; }

    /// <summary>
    /// Whether the top bar renders the location header (location
    /// name + tax rates + pickup-time button).
    /// </summary>
    public bool ShowLocationHeader { get; set; }
}
