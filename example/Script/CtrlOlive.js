// Client control of the Olive dialog: shows the online licensing site for this PC-ID in the
// dialog's iframe; a "close" message from that site closes the dialog.
Type.registerNamespace('CALBEREL.GUI.Web.ConfigurationLicense');

CALBEREL.GUI.Web.ConfigurationLicense.CtrlOlive = function (element) {
    CALBEREL.GUI.Web.ConfigurationLicense.CtrlOlive.initializeBase(this, [element]);
    this._checkPage = null;
    this._closeButton = null;
    this._hardwareId = null;
    this._uri = null;
};

CALBEREL.GUI.Web.ConfigurationLicense.CtrlOlive.prototype = {
    initialize: function () {
        CALBEREL.GUI.Web.ConfigurationLicense.CtrlOlive.callBaseMethod(this, 'initialize');
        var iframe = this.get_element().getElementsByTagName('iframe')[0];
        if (iframe && this._uri)
            iframe.src = this._uri + '?h=' + encodeURIComponent(this._hardwareId);
        var closeButton = this._closeButton;
        this._onMessage = function (e) { if (e.data === 'close') eval(closeButton); };
        window.addEventListener('message', this._onMessage);
    },
    dispose: function () {
        window.removeEventListener('message', this._onMessage);
        CALBEREL.GUI.Web.ConfigurationLicense.CtrlOlive.callBaseMethod(this, 'dispose');
    },
    get_checkPage: function () { return this._checkPage; },
    set_checkPage: function (value) { this._checkPage = value; },
    get_closeButton: function () { return this._closeButton; },
    set_closeButton: function (value) { this._closeButton = value; },
    get_hardwareId: function () { return this._hardwareId; },
    set_hardwareId: function (value) { this._hardwareId = value; },
    get_uri: function () { return this._uri; },
    set_uri: function (value) { this._uri = value; }
};

CALBEREL.GUI.Web.ConfigurationLicense.CtrlOlive.registerClass('CALBEREL.GUI.Web.ConfigurationLicense.CtrlOlive', Sys.UI.Control);
