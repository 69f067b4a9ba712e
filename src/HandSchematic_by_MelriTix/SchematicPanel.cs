using Clipboard;
using HandSchematic_by_MelriTix.JalmeTix;
using Localization;
using MySql.Data.MySqlClient;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.Linq;
using System.Management;
using System.IO;
using System.IO.Ports;
using System.Windows.Forms;


namespace HandSchematic_by_MelriTix
{
    public partial class SchematicPanel : UserControl
    {
        /// <summary>
        /// Objeto para mostrar float al pasar el raton
        /// </summary>
        private ToolTip toolTip = new ToolTip();
        /// <summary>
        /// Temporizador
        /// </summary>
        private System.Timers.Timer timer;
        /// <summary>
        ///  Puerto serie
        /// </summary>
        private SerialPort serialPort;
        /// <summary>
        /// Diccionario con la equivalencia de los datos que quiero guardar:
        /// Clave | valor:
        /// datosPlan98 | IDMaquina
        /// IDMaquina | nombredelaMaquina
        /// nombredelaMaquina | NumeroEmbarcacion
        /// NumeroEmbarcacion | Embarcacion
        /// Embarcacion | lista de "ID del equipo - Nombre del equipo"
        /// </summary>
        private Dictionary<string, Dictionary<string, Dictionary<string, Dictionary<string, List<string>>>>> datosPlan98;

        /// <summary>
        /// Función de inicio de la clase
        /// </summary>
        public SchematicPanel()
        {
            InitializeComponent();
            // GetPortName runs a WMI query for each port found, so construction waits on one query
            // per COM port.
            cargarPuertos();
            cargarBaudios();
            // The database load runs synchronously inside the constructor. If the connection or
            // the query fails, the exception leaves the constructor and the panel is never
            // created.
            LoadDataFromDatabase();
            tv_datos.AfterSelect += new TreeViewEventHandler(tvDatos_AfterSelect);

            //Comprobar si es un usuario válido y hacer visible / invisible el botón rjButton5
            if (AppSettings.UserName == Strings.AdminUser)
            {
                // Only the user equal to Strings.AdminUser sees the manual comparison button. The
                // string comparison is ordinal and case-sensitive.
                this.rjButton5.Visible = true;
            }
            else
            {
                this.rjButton5.Visible = false;
            }

        }

        /// <summary>
        /// Actualizar los puertos seriales
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void rjButton1_Click(object sender, EventArgs e)
        {

            this.cargarPuertos();
        }

        /// <summary>
        /// Designar un timer para monitorizar los datos cada 5 segundos
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void rjButton4_Click(object sender, EventArgs e)
        {
            //Si hay algún puerto seleccionado, se reciben los datos del puerto del equipo y se crea el timer
            if (cb_puerto.SelectedItem != null)
            {
                // Takes the text before the first space as the port name. The item was built in
                // cargarPuertos as port + Strings.guion + description, so the separator must begin
                // with a space, or the whole item reaches abrirPuerto as the port name.
                string puertoSeleccionado = cb_puerto.SelectedItem.ToString().Split(' ')[0];
                abrirPuerto(puertoSeleccionado);


                //El timer anterior se libera y el nuevo solo corre si el puerto se ha abierto
                timer?.Dispose();
                // Fires every 5000 ms while enabled. System.Timers.Timer raises Elapsed on a
                // thread-pool thread, which is why VerificarTimer_Elapsed marshals to the UI
                // thread.
                timer = new System.Timers.Timer(5000);
                timer.Elapsed += VerificarTimer_Elapsed;
                timer.AutoReset = true;
                // abrirPuerto handles its own errors and does not rethrow them, so the port state
                // is checked here instead.
                timer.Enabled = serialPort != null && serialPort.IsOpen;
            }

        }

        /// <summary>
        /// Limpiar los datos recibidos
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void rjButton2_Click(object sender, EventArgs e)
        {
            tb_destino.Clear();
        }

        /// <summary>
        /// Cerrar el puerto serie
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void rjButton3_Click(object sender, EventArgs e)
        {
            //Si el puerto es válido y hay un puerto abierto, se ciera mediante serialPort.Close()
            //En caso contrario, se indica que no hay ningún puerto serie conectado
            try
            {
                if (serialPort != null && serialPort.IsOpen)
                {
                    serialPort.Close();
                    // Stopping the timer here ends the periodic comparison. It is only reached
                    // when a port was open.
                    timer?.Stop();
                    toolTip.Show(Strings.Tools, (Control)sender, 2000);
                }
                else
                {
                    toolTip.Show(Strings.serialDisconect, (Control)sender, 2000);
                }
            }
            catch (Exception ex)
            {
                toolTip.Show(Strings.SerialError + ex.Message, (Control)sender, 2000);
            }

        }

        /// <summary>
        /// Cargar los pueros COM activos en el ComboBox (cb_puerto)
        /// </summary>
        private void cargarPuertos()
        {
            //Seleccionar los puertos activos
            string[] ports = SerialPort.GetPortNames();
            //Limpiar el combobox
            cb_puerto.Items.Clear();
            // Inserta un string de puerto + dash del idioma + el nombre del puerto. Por ejemplo: COM3 | Puerto Serie
            foreach (var port in ports)
            {
                string portName = GetPortName(port);
                // Each item has the form "COM3" + separator + WMI description. The Split in
                // rjButton4_Click depends on this layout.
                cb_puerto.Items.Add(port + Strings.guion + portName);
            }

            // Guarded because setting SelectedIndex = 0 on an empty ComboBox throws
            // ArgumentOutOfRangeException.
            if (cb_puerto.Items.Count > 0)
                cb_puerto.SelectedIndex = 0;
        }

        /// <summary>
        /// Carga los baudios en el CombyBox (cb_velocidad)
        /// </summary>
        private void cargarBaudios()
        {
            //Añade los baudios de los cuales podrá optar el programa
            cb_velocidad.Items.Add(9600);
            // The default chosen below is index 4, which is 115200 in this order. Inserting or
            // reordering entries before it changes the default.
            cb_velocidad.Items.Add(19200);
            cb_velocidad.Items.Add(38400);
            cb_velocidad.Items.Add(57600);
            cb_velocidad.Items.Add(115200);
            cb_velocidad.Items.Add(921600);

            // Seleccionar el baud rate más común por defecto
            cb_velocidad.SelectedIndex = 4;
        }

        /// <summary>
        /// Obtener el nombre del puerto COM para el puerto por ComboBox (cb_puerto)
        /// </summary>
        /// <param name="port">Recibe el string del puerto por parámetro. Ejemplo: COM3</param>
        /// <returns></returns>
        private string GetPortName(string port)
        {
            //Conexxión con WMI
            try
            {
                // The port name is placed between two query fragments. Any failure shows a message
                // box for that port and falls through to Strings.Unknown.
                using (var searcher = new ManagementObjectSearcher(Strings.QueryPort + port + Strings.QueryPort2))
                {
                    foreach (var device in searcher.Get())
                    {
                        // Obtener la descripción del puerto y leer también su nombre
                        string descripcionPuerto = device[Strings.Description]?.ToString();
                        device[Strings.Title]?.ToString();
                        // Only the first matching device is used. A missing Description yields
                        // Strings.Null rather than null.
                        return descripcionPuerto ?? Strings.Null;
                    }
                }
            }
            catch (Exception ex)
            {
                //Mensaje de error que indica que no se ha podido hacer la conexión con WMI
                MessageBox.Show(Strings.ExceptionPortInfo + ex.Message);
            }

            // Reached when WMI returned no device for the port or the query threw.
            return Strings.Unknown;
        }

        /// <summary>
        /// Abrir el puerto serial en base a la selección (cb_puerto) y al baudio (cb_velocidad)
        /// </summary>
        /// <param name="portName">Recibe el puerto</param>
        private void abrirPuerto(string portName)
        {
            try
            {
                //Se obtiene el elemento seleccionado en el CombyBox (cb_velocidad) y se le paramatriza con los parámetros del puerto serial
                if (cb_velocidad.SelectedItem == null)
                {
                    //En caso de que no haya baudio seleccionado, se indica error por pantalla
                    MessageBox.Show(Strings.WarningPort);
                    // Returns before the existing serialPort is touched, so a previously opened
                    // port stays as it was.
                    return;
                }

                //Se parsea el baudio a entero
                int baudRate = int.Parse(cb_velocidad.SelectedItem.ToString());
                //Se libera el puerto anterior, se comprueban parámetros del puerto y se abre
                serialPort?.Dispose();
                // 8 data bits, no parity, one stop bit (8N1) at the selected baud rate.
                serialPort = new SerialPort(portName, baudRate, Parity.None, 8, StopBits.One);
                // DTR and RTS are asserted so a device that waits for these lines sees the host as
                // ready.
                serialPort.DtrEnable = true;
                serialPort.RtsEnable = true;
                // The handler is attached before Open, so bytes that arrive immediately after
                // opening still raise the event.
                serialPort.DataReceived += SerialPort_DataReceived;
                serialPort.Open();
            }
            //Comprobación de errores de apertura segun excepción: UnathorizedAccess.
            catch (UnauthorizedAccessException ex)
            {
                // This exception is what SerialPort.Open throws when the port is already held,
                // including by another process.
                MessageBox.Show(Strings.ExcepcionPort + portName + Strings.ExcepcionPortInfo + ex.Message);
            }

            //Comprobación de errores de apertura a nivel general
            catch (Exception ex)
            {
                MessageBox.Show(Strings.UnexpectedError + portName + Strings.UnexpectedErrorInfo + ex.Message);

                // Asegurarse de cerrar el puerto en caso de error
                if (serialPort != null && serialPort.IsOpen)
                {
                    serialPort.Close();
                    MessageBox.Show(Strings.PortClosed);
                }
            }
        }

        /// <summary>
        /// Leer los datos recibidos en el puerto serial
        /// </summary>
        /// <param name="sender">El puerto</param>
        /// <param name="e">Argumentos del evento</param>
        private void SerialPort_DataReceived(object sender, SerialDataReceivedEventArgs e)
        {
            // DataReceived runs on a secondary thread. ReadExisting returns whatever is buffered,
            // so one device message can arrive split across several events, and each chunk is
            // handled on its own. Errors here, including BeginInvoke on a control without a
            // handle, are swallowed by the empty catch below.
            try
            {
                //Referencia al puerto activo
                SerialPort serialPort = (SerialPort)sender;
                //Leer los datos recibidos por el puerto
                string data = serialPort.ReadExisting();
                //Mostrar los datos recibidos y cargar el contenido del archivo indicado en ellos
                //BeginInvoke no espera al hilo de la interfaz, así que cerrar el puerto desde ella no se bloquea
                this.BeginInvoke(new MethodInvoker(() =>
                {
                    tb_destino.AppendText(data + Environment.NewLine);
                    try
                    {
                        // The received text is used directly as a file path. When the file exists,
                        // its content replaces the whole box, including the line just appended.
                        string contenidoArchivo = File.ReadAllText(data);
                        tb_destino.Text = contenidoArchivo;
                    }
                    catch (Exception ex)
                    {
                        // Every chunk that is not a readable path shows its own message box.
                        MessageBox.Show(ex.Message);
                    }
                }));

            }
            catch (Exception)
            {
                //Coger la excepción, pero no se hace nada con ella
            }
        }


        /// <summary>
        /// Cerrar el control
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void pb_close_Click(object sender, EventArgs e)
        {
            // Disposing the control removes it from its parent, and the Dispose override also
            // disposes serialPort and timer.
            this.Dispose();
        }

        /// <summary>
        /// Cargar los datos desde la base de datos
        /// </summary>
        public void LoadDataFromDatabase()
        {
            //consulta sql
            string query = Strings.query;
            //La consulta guarda los datos en un diccionario de diccionarios, que pasa a los nodos
            datosPlan98 = new Dictionary<string, Dictionary<string, Dictionary<string, Dictionary<string, List<string>>>>>();
            using (MySql.Data.MySqlClient.MySqlConnection conn = ConnectionFactory.CreateConnection())
            {
                conn.Open();
                using (MySql.Data.MySqlClient.MySqlCommand cmd = new MySql.Data.MySqlClient.MySqlCommand(query, conn))
                using (MySql.Data.MySqlClient.MySqlDataReader reader = cmd.ExecuteReader())
                {
                    // Columns are read by position: 1 numeroEmbarcacion, 2 embarcacion, 3
                    // idMaquina, 4 maquina, 5 idEquipo, 6 equipo. Column 0 is never read. Changing
                    // the select list in Strings.query shifts all of them, and a NULL in any of
                    // them makes GetString throw and aborts the load.
                    while (reader.Read())
                    {
                        //Carga los datos en variables
                        string idMaquina = reader.GetString(3);
                        string maquina = reader.GetString(4);
                        string numeroEmbarcacion = reader.GetString(1);
                        string embarcacion = reader.GetString(2);
                        string idEquipo = reader.GetString(5);
                        string equipo = reader.GetString(6);

                        //Carga idMaquina por idMaquina
                        if (!datosPlan98.ContainsKey(idMaquina))
                        {
                            // Each level is created the first time its key is seen, so rows that
                            // share a path merge into one branch. Identical rows still add a
                            // repeated entry to the leaf list.
                            datosPlan98[idMaquina] = new Dictionary<string, Dictionary<string, Dictionary<string, List<string>>>>();
                        }
                        //Carga las maquinas en base a la idMaquina
                        if (!datosPlan98[idMaquina].ContainsKey(maquina))
                        {
                            datosPlan98[idMaquina][maquina] = new Dictionary<string, Dictionary<string, List<string>>>();
                        }
                        //Carga las maquinas en base a numero embarcacion
                        if (!datosPlan98[idMaquina][maquina].ContainsKey(numeroEmbarcacion))
                        {
                            datosPlan98[idMaquina][maquina][numeroEmbarcacion] = new Dictionary<string, List<string>>();
                        }
                        //Carga la información en base al nombre de la embarcación
                        if (!datosPlan98[idMaquina][maquina][numeroEmbarcacion].ContainsKey(embarcacion))
                        {
                            datosPlan98[idMaquina][maquina][numeroEmbarcacion][embarcacion] = new List<string>();
                        }
                        //Carga el equipo en la base del id del equipo y del nombre de la embarcación
                        datosPlan98[idMaquina][maquina][numeroEmbarcacion][embarcacion].Add(idEquipo + Strings.dash + equipo + Strings.space);
                    }
                }
            }

            //Muestra los nodos en el treeView
            MostrarEnTreeView(datosPlan98);
        }
        /// <summary>
        /// Mostrar el diccionario datosPlan98 por el TreeView
        /// </summary>
        /// <param name="datosPlan98">El diccionario</param>
        private void MostrarEnTreeView(Dictionary<string, Dictionary<string, Dictionary<string, Dictionary<string, List<string>>>>> datosPlan98)
        {
            // Clearing first keeps a reload from duplicating every branch.
            tv_datos.Nodes.Clear(); // Limpiar el TreeView antes de cargar nuevos datos

            //Bucle para insertar los datos procedentes de la variable datosPlan98
            //El diccionario está organizado de ejemplo: 
            //IdMaquina[nombreMaquina][numeroEmbarcacion][nombreEmbarcacion] y va cargando nodos
            foreach (var idMaquina in datosPlan98)
            {
                //Iteración del idMaquina
                TreeNode nodoIdMaquina = new TreeNode(idMaquina.Key);
                tv_datos.Nodes.Add(nodoIdMaquina);


                //Iteración del nombre de la máquina
                foreach (var maquina in idMaquina.Value)
                {
                    TreeNode nodoMaquina = new TreeNode(maquina.Key);
                    nodoIdMaquina.Nodes.Add(nodoMaquina);


                    //Iteración de la embarcación
                    foreach (var numeroEmbarcacion in maquina.Value)
                    {
                        //El número de la embarcación a nivel de nodo
                        TreeNode nodoNumeroEmbarcacion = new TreeNode(numeroEmbarcacion.Key);
                        nodoMaquina.Nodes.Add(nodoNumeroEmbarcacion);


                        //Iteración del nombre de la embarcación
                        foreach (var embarcacion in numeroEmbarcacion.Value)
                        {
                            // The tree stops at the vessel level, with levels 0 to 3. The
                            // equipment list is never added as nodes and is shown on selection
                            // instead.
                            TreeNode nodoEmbarcacion = new TreeNode(embarcacion.Key);
                            nodoNumeroEmbarcacion.Nodes.Add(nodoEmbarcacion);
                        }
                    }
                }
            }
        }



        /// <summary>
        /// Filtrar los datos a nivel de hoja
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tvDatos_AfterSelect(object sender, TreeViewEventArgs e)
        {
            // Obtener el nodo seleccionado
            TreeNode selectedNode = e.Node;

            // Verificar si el nodo seleccionado es una hoja del árbol
            //si es una hoja, sigue.
            if (selectedNode.Level == 3) // Nivel en el árbol donde se encuentran los nodos de la embarcación
            {
                //Selecciona los nodos padres del nodo seleccionado
                //Si alguna de las ramas tienen otro nombre, se rompe esto.
                TreeNode parentNumeroEmbarcacion = selectedNode.Parent; // Nodo numero embarcacion
                // The null-conditional guards a node that sits at level 3 but is missing an
                // ancestor, although Level 3 normally implies three parents.
                TreeNode parentMaquina = parentNumeroEmbarcacion?.Parent; // Nodo nmaquina
                TreeNode parentIdMaquina = parentMaquina?.Parent; // Nodo IDmaquina

                //Si los padres no son nulos, procede a extraer los datos
                if (parentIdMaquina != null && parentMaquina != null && parentNumeroEmbarcacion != null)
                {
                    //Extraer los datos
                    string idMaquina = parentIdMaquina.Text;
                    // The lookup works because node texts were created from the dictionary keys
                    // unchanged. Renaming a node's text breaks the match and clears the box.
                    string maquina = parentMaquina.Text;
                    string numeroEmbarcacion = parentNumeroEmbarcacion.Text;
                    string embarcacion = selectedNode.Text;

                    //Comprobación de que el elemento de iteración es nulo o contiene datos
                    if (datosPlan98 != null &&
                        datosPlan98.ContainsKey(idMaquina) &&
                        datosPlan98[idMaquina].ContainsKey(maquina) &&
                        datosPlan98[idMaquina][maquina].ContainsKey(numeroEmbarcacion) &&
                        datosPlan98[idMaquina][maquina][numeroEmbarcacion].ContainsKey(embarcacion))
                    {
                        List<string> listaStrings = datosPlan98[idMaquina][maquina][numeroEmbarcacion][embarcacion];

                        // Mostrar los strings en el TextBox
                        tb_destino_manual.Text = string.Join(Environment.NewLine, listaStrings);
                    }
                    else
                    {
                        // Any selection above the vessel level also clears the box, discarding
                        // text typed there by hand.
                        tb_destino_manual.Clear();
                    }
                }
                else
                {
                    tb_destino_manual.Clear();
                }
            }
            else
            {
                tb_destino_manual.Clear();
            }
        }



        /// <summary>
        /// Comparar los datos recibidos con los deseados y mostrarlos en el log
        /// </summary>
        private void procesarDatosRecibidos()
        {
            // Obtiene los IDs de máquina, número de embarcación y embarcación del TextBox en una lista

            HashSet<string> lineasTb_destino = new HashSet<string>(tb_destino.Lines.Select(line => line.Trim()));
            string[] lineasTb_destino_manual = tb_destino_manual.Lines;

            // The log is rebuilt from scratch on every call, so each 5 s tick rewrites it
            // entirely.
            tb_log.Clear();
            foreach (string linea in lineasTb_destino_manual)
            {
                //Esta lógica serviría para detectar parámetros: el nombre del equipo: entre paréntesis, está el id del equipo.
                //Busca cualquier ( o ), y si los encuentra, dice el contenido entre parentesis
                string[] partes = linea.Split(new[] { '(', ')' }, StringSplitOptions.RemoveEmptyEntries);
                // Only lines of the form "name (id)" are compared. For example, "Bomba (E12)"
                // splits into "Bomba " and "E12". Lines without parentheses, or with text after
                // the closing one (three parts), are skipped silently.
                if (partes.Length == 2)
                {
                    string nombre = partes[0].Trim();
                    string id = partes[1].Trim();

                    // A match needs a received line that, once trimmed, equals the id exactly. The
                    // HashSet uses case-sensitive ordinal comparison, and partial matches do not
                    // count.
                    if (lineasTb_destino.Contains(id))
                    {
                        //Añade en verde los nodos resultantes
                        tb_log.AppendText(nombre + Strings.dash + id + Strings.done + Environment.NewLine);
                    }
                    else
                    {
                        //Añade en rojo el que está mal
                        tb_log.SelectionColor = Color.Red;
                        tb_log.AppendText(nombre + Strings.dash + id + Strings.notDone + Environment.NewLine);
                        tb_log.SelectionColor = tb_log.ForeColor; // Volver al color original
                    }

                }

            }
        }

        /// <summary>
        /// Comparar los datos desde el hilo de la interfaz
        /// </summary>
        private void VerificarIDsTimerElapsed()
        {
            procesarDatosRecibidos();
        }

        /// <summary>
        /// Timer para verificar recibimiento de datos
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void VerificarTimer_Elapsed(object sender, System.Timers.ElapsedEventArgs e)
        {
            //Si se llama desde otro hilo, se pasa al hilo de la interfaz
            if (InvokeRequired)
            {
                // Invoke blocks the timer thread until the comparison finishes on the UI thread.
                // Because AutoReset is on, later ticks can still start on other thread-pool
                // threads meanwhile.
                Invoke(new MethodInvoker(VerificarIDsTimerElapsed));
            }
            //Se comparan los datos directamente
            else
            {
                procesarDatosRecibidos();
            }
        }

        /// <summary>
        /// Comparar datos recibidos con los deseados
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void rjButton5_Click(object sender, EventArgs e)
        {
            procesarDatosRecibidos();
        }
        /// <summary>
        /// Clic en el texto de actualizar puertos
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void lbl_scan_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Ocultar el mensaje de conexión al puerto si hay un usuario
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void SchematicPanel_Load(object sender, EventArgs e)
        {
            // Any non-null user name hides the port label, not only the admin's.
            if (AppSettings.UserName != null)
            {
                lbl_puerto.Visible = false;
            }

        }

        /// <summary>
        /// Actualizar la base de datos
        /// </summary>
        /// <param name="filePath">El path del archivo</param>
        public void LoadDataFromFile(string filePath)
        {
            //Lee las líneas del txt
            string[] lines = File.ReadAllLines(filePath);

            // The whole file is read before connecting, so a missing file throws before any
            // database work.
            using (MySql.Data.MySqlClient.MySqlConnection conn = ConnectionFactory.CreateConnection())
            {
                conn.Open();

                // Each row is inserted as soon as it is read, with no enclosing transaction. A
                // failure midway leaves the earlier rows inserted.
                foreach (var line in lines)
                {
                    //Se comprueba que las partes del txt son: idMaquina, maquina, numero embarcacion, embarcación, idEquipo y equipo.

                    var parts = line.Split(','); // Primera coma de la tabla / segunda la coma de la tabla txt
                    // Lines that do not split into exactly six fields are skipped without notice,
                    // so a field that contains a comma drops its row.
                    if (parts.Length == 6)
                    {
                        string idMaquina = parts[0].Trim();
                        string maquina = parts[1].Trim();
                        string numeroEmbarcacion = parts[2].Trim();
                        string embarcacion = parts[3].Trim();
                        string idEquipo = parts[4].Trim();
                        string equipo = parts[5].Trim();

                        //Consulta de inserción
                        string query = Strings.query1;
                        //Conexxión de los datos con la consulta
                        using (MySql.Data.MySqlClient.MySqlCommand cmd = new MySql.Data.MySqlClient.MySqlCommand(query, conn))
                        {
                            // These parameter names must match the placeholders in Strings.query1.
                            cmd.Parameters.AddWithValue("@id_maquina", idMaquina);
                            cmd.Parameters.AddWithValue("@maquina", maquina);
                            cmd.Parameters.AddWithValue("@numero_embarcacion", numeroEmbarcacion);
                            cmd.Parameters.AddWithValue("@embarcacion", embarcacion);
                            cmd.Parameters.AddWithValue("@id_equipo", idEquipo);
                            cmd.Parameters.AddWithValue("@equipo", equipo);

                            cmd.ExecuteNonQuery();
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Muestra el archivo de ayuda
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void label5_Click_1(object sender, EventArgs e)
        {
            try
            {
                // Strings.PathHelp2 is the program started and Strings.helpFile is passed as its
                // arguments. A start failure is shown in a message box.
                Process.Start(new ProcessStartInfo(Strings.PathHelp2, Strings.helpFile) { CreateNoWindow = true });
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }

        }
        /// <summary>
        /// Clic en el logo
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void pb_Logo_Click(object sender, EventArgs e)
        {

        }
    }
}
