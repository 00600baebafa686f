/*
 * Lists DirectShow video input devices, runs an Emgu CV capture on the chosen one, finds faces in
 * each frame with a Haar cascade and names them with an Eigenface recognizer trained from JPEG
 * files under TrainedImages. BtnSave_Click only sets SaveName and EnableSaveImage; the capture
 * thread, on its next frame with a face, starts a task that writes 30 crops and then calls
 * TrainImageFromDir. The capture thread and the UI thread share the frame fields, and TrainLock
 * keeps training and recognition apart on the static lists and recognizer. Users are read from SQL
 * Server into a list of clickable UserItem controls. A 500 ms timer polls the device count and
 * rebuilds the camera list when it changes.
 */
using Emgu.CV;
using Emgu.CV.Structure;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using DirectShowLib;
using System.Threading;
using System.Threading.Tasks;
using Emgu.CV.CvEnum;
using Emgu.CV.Face;
using Color = System.Drawing.Color;
using Point = System.Drawing.Point;
using System.Windows.Forms.VisualStyles;
using System.Data.SqlClient;
using System.Security.Policy;

namespace ImpulseVision
{
    public partial class FormMain : Form
    {
        #region Присущие полям
        /// <summary>
        /// Assigned by BtnOn_Click, and by CmbCams_SelectedIndexChanged while IsWorking; set to
        /// null when the camera is stopped or switched.
        /// </summary>
        Capture VideoCapture = null;
        /// <summary>
        /// Written on the capture thread for every frame; boxes and names are drawn onto its bitmap
        /// before it is handed to PbxEther.
        /// </summary>
        Image<Bgr, Byte> CurrentFrame = null;
        Mat Frame = new Mat(); //Типы кадров, к-е будут получены с камеры
        bool FacesDetectionEnabled = true; //Флаг для определения, что оно детектируется корректно
        CascadeClassifier Classifier = new CascadeClassifier("haarcascade_frontalface_alt_tree.xml"); //Метод, который распознает лица в реальном времени
        Image<Bgr, byte> FaceResult = null; //эта операция проверяет доп. на совпадение, если лицо потенциально распознано
        /// <summary>
        /// These three lists run in parallel: entry i of each comes from the same file, and the
        /// label of file i is i, so a predicted label indexes LstPersonNames directly.
        /// </summary>
        public static List<Image<Gray, byte>> LstTrainedFaces = new List<Image<Gray, byte>>(); //список уже обрезанных изображений с лицами
        public static List<int> PersonLabes = new List<int>(); //Для обучения распознавателя
        public static List<string> LstPersonNames = new List<string>(); //- список имен, связанный с обрезанными изображениями лиц
        /// <summary>
        /// Set to false by BtnSave_Click and by a failed or empty training; set to true only at the
        /// end of a successful TrainImageFromDir.
        /// </summary>
        static bool IsTrained = false; //Флаг для проверки, что распознаватель обучен правильно
        /// <summary>
        /// Held while TrainImageFromDir rebuilds the lists and the recognizer, and while a face is
        /// recognised with them.
        /// </summary>
        static readonly object TrainLock = new object();
        /// <summary>
        /// Cleared after the first face of the next processed frame, so one click of "Сохранить"
        /// starts one save batch.
        /// </summary>
        bool EnableSaveImage = false; //Сохранять ли изображение. Если он не захвачен, не следует сохранять в папке
        string SaveName = string.Empty; //Имя из TbxName, прочитанное при нажатии "Сохранить"
        /// <summary>
        /// Index into CmbCams and WebCams, passed to the Capture constructor; it stays -1 if no
        /// camera was found at load.
        /// </summary>
        int SelectedCameraID = -1; //ID с камеры
        static EigenFaceRecognizer Recognizer = null; //Поиск сходства (похожие объекты, что выдаются взависимости от условия)
        static Image<Bgr, Byte> TempImageForRazn = null;
        DsDevice[] WebCams = null; //Список камер
        /// <summary>
        /// Compared with a fresh count on each TimerNewCam_Tick; -1 until the first GetCams.
        /// </summary>
        int CountCams = -1; //Кол-во камер
        /// <summary>
        /// Camera names of the last GetCams, so that StatusOffDevice names only the camera just unplugged.
        /// </summary>
        HashSet<string> HtBefore = new HashSet<string>();
        /// <summary>
        /// True between BtnOn_Click and BtnOff_Click; while set, BtnOn_Click does nothing and a
        /// camera change reopens the capture.
        /// </summary>
        bool IsWorking = false;
        /// <summary>
        /// The highlighted item in TableUsers; its colour is reset whenever another item is
        /// clicked.
        /// </summary>
        UserItem CurrentUser = null;
        /// <summary>
        /// One connection object, opened and closed on each call to GetUsersFromDB.
        /// </summary>
        SqlConnection SCon = new SqlConnection(Properties.Settings.Default.ImpulseVisionAppConnectionString);
        #endregion
        public FormMain()
        {
            InitializeComponent();
        }

        #region Загрузка и инициализация
        List<Users> LstUsers = new List<Users>();
        /// <summary>
        /// One row of the Users table; every column is kept as its ToString() text.
        /// </summary>
        struct Users
        {
            public string FIO;
            public string PassportSeria;
            public string PassportNum;
            public string UserID;
        }
        /// <summary>
        /// The tab headers are collapsed to flat buttons of height 1, so pages change only through
        /// SelectTab calls in code.
        /// </summary>
        private void FormMain_Load(object sender, EventArgs e)
        {
            HideAdding();
            TbPage.Appearance = TabAppearance.FlatButtons;
            TbPage.ItemSize = new Size(0, 1);
            TbPage.SizeMode = TabSizeMode.Fixed;

            // Shows the form before the camera enumeration and the database query.
            base.Show();
            GetCams();
            GetUsersFromDB();
        }
        #endregion

        #region Получение с бд информации о пользователях
        /// <summary>
        /// Reads every user and rebuilds TableUsers with one UserItem per row. If Open throws, the
        /// exception leaves the method before the try, and the list is left as it was.
        /// </summary>
        private void GetUsersFromDB()
        {
            SCon.Open();

            try
            {
                // Under SQL Server's default settings a NULL in any of the three name parts makes
                // FIO NULL, which ToString() turns into an empty string.
                string q = @"select ID, Lastname + ' ' + Firstname + ' ' + Patronymic as FIO, PassportSeria, PassportNum
                    from Users";

                SqlCommand cmd = new SqlCommand(q, SCon);
                SqlDataReader r = cmd.ExecuteReader();

                LstUsers.Clear();
                while (r.Read())
                {
                    Users user = new Users();
                    user.FIO = r["FIO"].ToString();
                    user.UserID = r["ID"].ToString();
                    user.PassportSeria = r["PassportSeria"].ToString();
                    user.PassportNum = r["PassportNum"].ToString();
                    LstUsers.Add(user);
                }
            }
            finally
            {
                // Closing the connection also closes the reader.
                SCon.Close();
            }
            // Shows the users page once the list has been read.
            TbPage.SelectTab(0);
            ///////////////////////////Добавляем в список на форме
            TableUsers.Controls.Clear();
            // A click on the item or on its name label selects it; the label's handler finds the
            // item through its Parent.
            for (int i = 0; i < LstUsers.Count; i++)
            {
                UserItem item = new UserItem();
                item.UserID = LstUsers[i].UserID;
                item.LblNameUser.Text = LstUsers[i].FIO;
                item.Click += User_Click;
                item.LblNameUser.Click += Object_Click;
                TableUsers.Controls.Add(item);

                // The count is 1 only right after the first Add, so only the first user is
                // highlighted and made current.
                if (TableUsers.Controls.Count == 1)
                {
                    CurrentUser = item;
                    CurrentUser.BackColor = ColorTranslator.FromHtml("#C3EB78");
                }
            }
        }

        /// <summary>
        /// Restores the previous item's colour and makes the clicked label's parent current. It
        /// relies on CurrentUser being set, which holds once any item exists.
        /// </summary>
        private void Object_Click(object sender, EventArgs e)
        {
            CurrentUser.BackColor = Color.FromArgb(184, 184, 255);
            CurrentUser = (sender as Control).Parent as UserItem;
            CurrentUser.BackColor = ColorTranslator.FromHtml("#C3EB78");
        }

        private void User_Click(object sender, EventArgs e)
        {
            CurrentUser.BackColor = Color.FromArgb(184, 184, 255);
            CurrentUser = sender as UserItem;
            CurrentUser.BackColor = ColorTranslator.FromHtml("#C3EB78");
        }
        #endregion

        #region Получение списка камер
        /// <summary>
        /// Items.Clear leaves no selection, so setting SelectedIndex to 0 raises
        /// CmbCams_SelectedIndexChanged, which reopens camera 0 while IsWorking. HtBefore is
        /// refilled for the next unplug check.
        /// </summary>
        private void GetCams()
        {
            WebCams = DsDevice.GetDevicesOfCat(FilterCategory.VideoInputDevice);
            CountCams = WebCams.Length;
            CmbCams.Items.Clear();
            HtBefore.Clear();

            for (int i = 0; i < CountCams; i++)
            {
                CmbCams.Items.Add(WebCams[i].Name);
                HtBefore.Add(WebCams[i].Name);
            }

            // With no devices the combo stays empty and SelectedCameraID keeps its previous value.
            if (CountCams > 0)
            {
                CmbCams.SelectedIndex = 0;
                SelectedCameraID = 0;
            }
        }
        #endregion

        #region Панельки и фичи
        /// <summary>
        /// Wired by the designer to BtnDelUser: clears the name box, switches to TbMain and opens
        /// the add column.
        /// </summary>
        private void BtnAdd_Click(object sender, EventArgs e)
        {
            TbxName.Text = string.Empty;
            TbPage.SelectTab(1); // Index 1 is TbMain.
            ShowAdding();
        }

        /// <summary>
        /// Column 0 holds panel1 (name box and save button); a width of 250 shows it and
        /// HideAdding's width of 0 hides it.
        /// </summary>
        private void ShowAdding()
        {
            TableLayoutWorks.ColumnStyles[0].Width = 250;
            TableLayoutWorks.BackColor = Color.White;
        }

        private void HideAdding()
        {
            TableLayoutWorks.ColumnStyles[0].Width = 0;
            TableLayoutWorks.BackColor = Color.Black;
        }

        private void PbxEther_Click(object sender, EventArgs e)
        {
            HideAdding();
        }
        #endregion

        #region Работа с камерой
        /// <summary>
        /// Wired to BtnAddUser. The handler is attached before Start, so the first grabbed frame is
        /// already processed.
        /// </summary>
        private void BtnOn_Click(object sender, EventArgs e)
        {
            TbPage.SelectTab(1);
            if (IsWorking)
                return;

            BtnDelUser.Enabled = true;
            TableLayoutWorks.BackColor = Color.Black;
            IsWorking = true;
            VideoCapture = new Capture(SelectedCameraID); //Источник получения кадров с камеры
            VideoCapture.ImageGrabbed += VideoCapture_ImageGrabbed; //каждый раз когда фрейм получен, делай это
            VideoCapture.Start();
            FacesDetectionEnabled = true;
            // Lets later CvInvoke calls use OpenCL where a device supports it.
            CvInvoke.UseOpenCL = true;
            ColorRegular(IsWorking);
        }

        //Тест сравнение по наложению
        void FaceDifferent()
        {
            // Rewrites imgFace.jpg from TempImageForRazn, then loads it and a fixed reference file
            // from CurrentFace as grayscale. CountNonZero of their absolute difference is the
            // number of differing pixels, and it is shown in the form title.
            if (System.IO.File.Exists(Application.StartupPath + "\\CurrentFace\\imgFace.jpg"))
            {
                System.IO.File.Delete(Application.StartupPath + "\\CurrentFace\\imgFace.jpg");
            }
            TempImageForRazn.Save(Application.StartupPath + "\\CurrentFace\\imgFace.jpg");

            using (Image<Gray, byte> img_first = new Image<Gray, byte>(Application.StartupPath + "\\CurrentFace\\Иван__12-02-2023-07-35-36afe633.jpg"))
            using (Image<Gray, byte> img_two = new Image<Gray, byte>(Application.StartupPath + "\\CurrentFace\\imgFace.jpg"))
            {
                Image<Gray, byte> img_result = new Image<Gray, byte>(img_first.Width, img_two.Height);
                CvInvoke.AbsDiff(img_first, img_two, img_result);

                int diff = CvInvoke.CountNonZero(img_result);
                this.Text = string.Format("Разница: {0}", diff);
            }
        }

        /// <summary>
        /// Runs on the capture's own thread for each frame: retrieve, mirror, detect, draw boxes
        /// and names, maybe start a save, then hand the picture to the UI thread.
        /// </summary>
        private void VideoCapture_ImageGrabbed(object sender, EventArgs e)
        {
            // All faces found in this frame, and those of them that were recognised.
            int CountUsersOnImage = 0;
            int CheckCountUsersOnImage = 0;

            // Frames can still arrive after the capture is cleared or disposed. The field is read
            // once, since the UI thread can clear it between the check and the use.
            Capture capture = VideoCapture;
            if (capture == null || capture.Ptr == IntPtr.Zero) return;

            capture.Retrieve(Frame, 0);
            CurrentFrame = Frame.ToImage<Bgr, Byte>(false).Flip(FlipType.Horizontal); //Чтоб образ был не перевернут

            if (FacesDetectionEnabled)
            {

                Mat GrayImage = new Mat(); //Для качества картинки
                // Detection runs on an equalised gray copy; boxes and names are drawn on the
                // colour CurrentFrame.
                CvInvoke.CvtColor(CurrentFrame, GrayImage, ColorConversion.Bgr2Gray, 0);
                CvInvoke.EqualizeHist(GrayImage, GrayImage);
                CvInvoke.EqualizeHist(GrayImage, GrayImage);
                CvInvoke.EqualizeHist(GrayImage, GrayImage);

                // A scale factor of 1.1 grows the search window by 10% per pass, and minNeighbors
                // 3 keeps a face only where at least three overlapping hits agree.
                Rectangle[] facesDetected = Classifier.DetectMultiScale(GrayImage, 1.1, 3, Size.Empty); //Нет условия на обнаружения (на кол-во фрагментов подряд)
                GrayImage.Dispose();

                if (facesDetected.Length > 0)
                {
                    Pen penForFace = new Pen(Brushes.Red, 5);
                    Brush colorFont = Brushes.White;
                    Font fontForString = new Font("Segoe UI Variable Small Semibol; 14pt; style=Bold", 14, FontStyle.Regular);
                    Brush colorForString = Brushes.WhiteSmoke;
                    Pen penForRecantangeString = new Pen(Brushes.White, 4);
                    // The status text sits at the top-left corner.
                    Point pointForRecantangeString = new Point(0, 0);

                    foreach (Rectangle item in facesDetected)
                    {
                        CountUsersOnImage++;
                        PointF pointF = new PointF(item.X, item.Y); //Для распознавания имени можно PoinF
                        // Taken before this face's box is drawn, so the crop has no red frame of
                        // its own face.
                        Image<Bgr, Byte> ResultImage = CurrentFrame.Convert<Bgr, Byte>();
                        Graphics IMGRec = System.Drawing.Graphics.FromImage(CurrentFrame.Bitmap);
                        Graphics IMGStr = System.Drawing.Graphics.FromImage(CurrentFrame.Bitmap); //Отдельно рисовать надпись
                        IMGRec.DrawRectangle(penForFace, pointF.X, pointF.Y, item.Width, item.Height); //Отрисовка квадратика вокруг лица
                        // The name sits 25 px above the face's top edge; a face at Y = 10 puts it
                        // at -15, partly outside the image.
                        System.Drawing.Point points = new System.Drawing.Point(item.X, item.Y - 25);

                        // The ROI limits the later Resize, Convert and Save calls to the face
                        // rectangle.
                        ResultImage.ROI = item; // ---> нужен для загрузки в другую директорию
                        TempImageForRazn = ResultImage;

                        //Сохранение изображения
                        if (EnableSaveImage)
                        {
                            // The same folder that TrainImageFromDir reads.
                            string Path = Directory.GetCurrentDirectory() + @"\TrainedImages";

                            if (!Directory.Exists(Path))
                            {
                                Directory.CreateDirectory(Path);
                            }

                            // The task writes 30 files 200 ms apart, about 6 s, all from this one
                            // crop. The message box holds the task until it is closed, and only
                            // then does training start.
                            Task.Factory.StartNew(() =>
                            {
                                for (int i = 0; i < 30; i++)
                                {
                                    // Names take the form SaveName__timestamp plus six GUID
                                    // characters .jpg. Training keeps the text before the first
                                    // underscore, so a name "A_B" is read back as "A".
                                    ResultImage.Resize(400, 400, Inter.Cubic).Save(Path + @"\" + SaveName + "__" + DateTime.Now.ToString("dd-MM-yyyy-hh-mm-ss") + Guid.NewGuid().ToString().Substring(0, 6) + ".jpg");
                                    Thread.Sleep(200);
                                }
                                MessageBox.Show("Сохранение завершено!", "Результата операции.", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                TrainImageFromDir();
                            });

                        }

                        // Cleared inside the loop, so with several faces in one frame only the
                        // first one is saved.
                        EnableSaveImage = false;

                        // On the capture thread InvokeRequired is true, so BtnSave is re-enabled
                        // through the UI thread whenever a face is seen.
                        if (BtnSave.InvokeRequired)
                        {
                            BtnSave.Invoke(new ThreadStart(() =>
                            {
                                BtnSave.Enabled = true;
                            }));
                        }
                        //Распознавание
                        // Under TrainLock, so training cannot change the recognizer or the name
                        // lists while this face is being named.
                        lock (TrainLock)
                        {
                            if (IsTrained)
                            {
                                // Brought to gray 400x400 and equalised, the size of the saved
                                // training files, since Eigenfaces needs test and training images
                                // of equal size.
                                Image<Gray, byte> grayFaceResult =
                                ResultImage.Convert<Gray, byte>().Resize(400, 400, Inter.Cubic);
                                CvInvoke.EqualizeHist(grayFaceResult, grayFaceResult);
                                FaceRecognizer.PredictionResult result = Recognizer.Predict(grayFaceResult);
                                grayFaceResult.Dispose();

                                // Predict gives -1 when the distance exceeds the 10000 threshold;
                                // label 0, the first trained file, is a known person.
                                if (result.Label >= 0)
                                {
                                    CheckCountUsersOnImage++;
                                    colorFont = Brushes.LightGreen;
                                    IMGRec.DrawString(LstPersonNames[result.Label], fontForString, colorFont, points); //Рисуем по пикселям над лицом - имя
                                    IMGStr.DrawString("На изображении: " + LstPersonNames[result.Label], fontForString, colorForString, pointForRecantangeString); //Прям.
                                }
                                else
                                {
                                    colorFont = Brushes.LightPink;
                                    IMGRec.DrawString("Неизвестный", fontForString, colorFont, points); //Рисуем по пикселям над лицом - имя
                                    IMGStr.DrawString("Обнаруженные лица отсутствуют", fontForString, colorForString, pointForRecantangeString);
                                }
                            }
                        }
                        IMGRec.Dispose();
                        IMGStr.Dispose();
                    }

                    // The pens and font are made anew for each frame that has faces and are
                    // released here.
                    penForFace.Dispose();
                    fontForString.Dispose();
                    penForRecantangeString.Dispose();

                    // More than half of the faces in the frame were recognised. Written to the debug
                    // output: a message box here would stop the capture thread on every such frame.
                    if (CheckCountUsersOnImage > CountUsersOnImage / 2)
                    {
                        System.Diagnostics.Debug.WriteLine("hvjks");
                    }
                }
            }

            // Invoke blocks the capture thread until the UI thread has set the image; any
            // exception from it is shown in a message box.
            try
            {
                // The picture box belongs to the UI thread; this handler runs on the capture thread.
                PbxEther.Invoke(new ThreadStart(() =>
                {
                    PbxEther.Image = CurrentFrame.Bitmap;
                }));
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Внимание!", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Wired to BtnEditUser. The handler is detached before Stop and Dispose so no more frames
        /// are processed; the field is then set to null for the frame handler's check.
        /// </summary>
        private void BtnOff_Click(object sender, EventArgs e)
        {
            HideAdding();
            BtnDelUser.Enabled = false;
            if (VideoCapture != null)
            {
                FacesDetectionEnabled = false;
                VideoCapture.ImageGrabbed -= VideoCapture_ImageGrabbed;
                VideoCapture.Stop();
                VideoCapture.Dispose();
                VideoCapture = null;
            }
            PbxEther.Image = Properties.Resources._9110852_video_no_icon;
            TableLayoutWorks.BackColor = Color.Gray;
            IsWorking = false;
            ColorRegular(IsWorking);
        }

        /// <summary>
        /// The parameter hides the field of the same name: Add turns green while running, Edit
        /// turns pink while stopped.
        /// </summary>
        private void ColorRegular(bool IsWorking)
        {
            if (IsWorking) //После нажатия на сохранения
            {
                BtnAddUser.BackColor = Color.LightGreen;
                BtnEditUser.BackColor = Color.White;
            }
            else
            {
                BtnAddUser.BackColor = Color.White;
                BtnEditUser.BackColor = Color.LightPink;
            }
        }
        #endregion

        #region Сохранение в папку
        /// <summary>
        /// Only arms the save: the files are written on the capture thread at the next frame with a
        /// face, so the status text and progress are set before any file exists. With the camera
        /// off the flag waits for the next capture.
        /// </summary>
        private void BtnSave_Click(object sender, EventArgs e)
        {
            if (TbxName.Text.Trim() == string.Empty)
            {
                MessageBox.Show("Укажите имя и повторите попытку!", "Ошибка добавления!", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            else
            {
                TslStatus.Text = "Сохранение данных о пользователе..";
                ProgressTrain.Value = 0;
                // The save task runs on a pool thread, so it reads the name from here, not from TbxName.
                SaveName = TbxName.Text.Trim();
                EnableSaveImage = true;
                BtnSave.Text = "Сохранение...";
                // Recognition stays off until the training that follows the save has finished.
                IsTrained = false; //Нужно будет заново тренировать нейронную сеть
                BtnSave.Text = "Сохранить";
                BtnSave.Enabled = false;
                TslStatus.Text = "Готов";
                ProgressTrain.Value = 100;
            }
        }
        #endregion

        #region Тренировка сравнений в папке с изображениями
        /// <summary>
        /// Called from the save task's pool thread or from BtnCheck_Click on the UI thread. Every
        /// JPEG gets its own label 0..n-1, and the name comes from the file-name prefix.
        /// </summary>
        void TrainImageFromDir()
        {
            int check_count = 0;
            double threshold_count = 10000; //Порог ошибки
            try
            {
                // The lists and the recognizer are rebuilt under TrainLock, which the capture thread
                // takes to name a face; recognition stays off until they are whole again.
                lock (TrainLock)
                {
                    IsTrained = false;
                    LstTrainedFaces.Clear();
                    PersonLabes.Clear();
                    LstPersonNames.Clear();

                    string DirPath = Directory.GetCurrentDirectory() + @"\TrainedImages\";
                    // A missing folder makes GetFiles throw; the catch shows the message and
                    // leaves IsTrained false.
                    string[] container = Directory.GetFiles(DirPath, "*.jpg", SearchOption.AllDirectories);

                    int Labels = container.Length;
                    double persentForOneImg = 75 / Labels;
                    foreach (string item in container)
                    {
                        Image<Gray, byte> trainedImages = new Image<Gray, byte>(item);
                        LstTrainedFaces.Add(trainedImages);
                        PersonLabes.Add(check_count); //Может пригодиться, если будет несколько лиц на картинке
                        string file_name = Path.GetFileName(item); //Имя__дд-ММ-гггг-чч-мм-сс + 6 символов guid.jpg
                        // Cuts from the first "_" to the end. A file name without "_" gives
                        // IndexOf -1, so Remove throws and the catch stops the training.
                        string replaceName = file_name.Remove(file_name.IndexOf("_"), file_name.Length - file_name.IndexOf("_"));
                        LstPersonNames.Add(replaceName);
                        check_count++; // Для ТОГО чтобы если нет лиц в одной из директорий, то не била ошибка
                    }

                    if (check_count == 0)
                    {
                        IsTrained = false;
                        return;
                    }

                    // Uses as many eigen components as there are images; a predicted distance
                    // above 10000 yields label -1.
                    Recognizer = new EigenFaceRecognizer(check_count, threshold_count);
                    Recognizer.Train(LstTrainedFaces.ToArray(), PersonLabes.ToArray()); //Даем ссылки на реальные изображения из @"..\TrainedImages" и check_count
                    IsTrained = true;
                }
                // Shown after the lock is released, so the capture thread is not held while the
                // box waits.
                System.Windows.Forms.MessageBox.Show("Тренировка изображений выполнена!");
            }
            catch (Exception ex)
            {
                IsTrained = false;
                MessageBox.Show(ex.Message, "Внимание!", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        #endregion

        //Нужен был для текса
        #region Тестовые сравнения двух фото (true>||true<) в папке с изображениями (и выдавались значения если >,< 5000)
        private void ImageDifferens()
        {
            //Тест по всей директории с картинками
            string[] files = Directory.GetFiles(Application.StartupPath + "\\TrainedImages\\", "*.jpg", SearchOption.AllDirectories);
            // Loads every training image as a Bitmap, then subtracts the first two files as
            // grayscale; fewer than two files make files[1] throw.
            List<Image> Timages = new List<Image>();
            Image item = null;
            Timages.Clear();
            foreach (string imageUrl in files)
            {
                item = Image.FromFile(imageUrl);
                Timages.Add(item);
            }
            //Тест по отдельным картинкам
            Image<Gray, byte> img_first;
            Image<Gray, byte> img_second;
            Image<Gray, byte> img_result;
            img_first = new Image<Gray, byte>(files[0]);
            img_second = new Image<Gray, byte>(files[1]);
            img_result = img_second - img_first;
        }
        #endregion

        #region Чек добавлений и отключения камер
        /// <summary>
        /// Closes the running capture, takes the new index, and reopens the capture only while
        /// IsWorking. Frames still arriving from the disposed capture are skipped by the frame
        /// handler's Ptr check.
        /// </summary>
        private void CmbCams_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                if (VideoCapture != null)
                {
                    VideoCapture.Pause();
                    VideoCapture.Stop();
                    VideoCapture.Dispose();
                    VideoCapture = null;
                    PbxEther.Image = null;
                    SelectedCameraID = -1;
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Внимание!", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }

            SelectedCameraID = CmbCams.SelectedIndex;

            if (IsWorking)
            {
                VideoCapture = new Capture(SelectedCameraID); //Источник получения кадров с камеры
                VideoCapture.ImageGrabbed += VideoCapture_ImageGrabbed; //каждый раз когда фрейм получен, делай это
                VideoCapture.Start();
                FacesDetectionEnabled = true;
                CvInvoke.UseOpenCL = true;
            }
        }

        private void FormMain_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Ends the message loop of the UI thread.
            Application.ExitThread();
        }

        /// <summary>
        /// Every 500 ms only the device count is compared; a swap that keeps the count unchanged is
        /// not noticed.
        /// </summary>
        private void TimerNewCam_Tick(object sender, EventArgs e)
        {
            DsDevice[] Cams = DsDevice.GetDevicesOfCat(FilterCategory.VideoInputDevice);
            int count = Cams.Length;
            if (count == CountCams)
            {
                return;
            }
            if (count > CountCams)
            {
                StatusAddNewDevice(Cams);
            }
            else if (count < CountCams)
            {
                StatusOffDevice(Cams);
            }

            // Must run after StatusOffDevice starts: that method evaluates HtBefore.Except in
            // String.Join before its first await, while HtBefore still holds the old names.
            GetCams();
        }

        /// <summary>
        /// Names the devices in HtBefore that are missing from the new list, shows them for one
        /// second, then restores "Готов".
        /// </summary>
        private async void StatusOffDevice(DsDevice[] cams)
        {
            HashSet<string> HtAfter = new HashSet<string>();
            foreach (var device in cams)
            {
                HtAfter.Add(device.Name);
            }

            var ResultHt = HtBefore.Except(HtAfter);

            ProgressTrain.Value = 0;
            TslStatus.Text = "Устройство: " + String.Join(" ", ResultHt) + " - отключено";
            await Task.Delay(1000);
            ProgressTrain.Value = 100;
            TslStatus.Text = "Готов";
        }

        /// <summary>
        /// Twenty steps of 5 every 50 ms fill the bar from 0 to 100 in about one second; then the
        /// name of the last device in the new list is shown.
        /// </summary>
        private async void StatusAddNewDevice(DsDevice[] Cams)
        {
            TslStatus.Text = "Добавление нового устройства..";
            ProgressTrain.Value = 0;
            while (ProgressTrain.Value < 100)
            {
                ProgressTrain.Value += 5;
                await Task.Delay(50);
            }
            TslStatus.Text = "Добавлено новое устройство";
            await Task.Delay(1000);
            TslStatus.Text = Cams[Cams.Length - 1].Name;
            await Task.Delay(1000);
            ProgressTrain.Value = 100;
            TslStatus.Text = "Готов";
        }
        #endregion
        #region Дополнительные процедуры для загрузки id
        /// <summary>
        /// Trains synchronously on the UI thread, so the form does not respond until every file is
        /// loaded.
        /// </summary>
        private void BtnCheck_Click(object sender, EventArgs e)
        {
            TslStatus.Text = "Подождите.. выполняется анализ лица..";
            ProgressTrain.Value = 45;
            TrainImageFromDir();
        }

        /// <summary>
        /// Stops itself once training has succeeded.
        /// </summary>
        private void TimerCheckTrain_Tick(object sender, EventArgs e)
        {
            if (IsTrained)
            {
                TimerCheckTrain.Stop();
            }
        }

        private void PbxEther_Click_1(object sender, EventArgs e)
        {
            HideAdding();
        }
        #endregion

        #region ToolsMenu
        /// <summary>
        /// Shows the settings page and disables the toolbar; SUsers_Click enables it again.
        /// </summary>
        private void STools_Click(object sender, EventArgs e)
        {

            TbPage.SelectTab(2);
            ToolsMenu.Enabled = false;
        }

        private void SUsers_Click(object sender, EventArgs e)
        {
            TbPage.SelectTab(0);
            ToolsMenu.Enabled = true;
        }
        #endregion

        /// <summary>
        /// Toggles whether the camera combo box is visible.
        /// </summary>
        private void MExit_Click(object sender, EventArgs e)
        {
            CmbCams.Visible = !CmbCams.Visible;
        }
    }
}
